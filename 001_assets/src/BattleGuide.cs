/*
 * Keeps a pooled battle-side copy of a LyokoGuide card. The constructor hides the card and marks
 * it recyclable, and getFreeBattleGuide hands out the first recyclable, unengaged instance. assign
 * copies the guide's stats and parks the card face down beside its slot; engager slides it in and
 * reveals it. Combat edits PV and AP on this copy, and correspondanceAP_PV writes them back to the
 * guide with loss or gain indicators. Every access to the linked guide goes through doExists, and
 * eliminer or razAfterBattle return the instance to the pool.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class BattleGuide
{
    /// <summary>
    /// Set by assign and cleared by eliminer; only read through doExists, because the LyokoGuide
    /// may have been recycled since.
    /// </summary>
    public LyokoGuide linkedGuide;

    public string nom;
    public int PV;
    public int AP;
    public int camp;
    public Transform originalTransform;
    public CarteGraph cg;
    public bool ModeDefense;
    public int idUnique; // Compare avec l'idUnique du guide lié pour vérifier que c'est le même
    public LgTypes lgType;
    /// <summary>
    /// Read from the warrior with the same name when the guide is a LyokoGuerrier, otherwise 0.
    /// </summary>
    public int adnState = 0;
    /// <summary>
    /// True after construction and after raz, false from assign on; getFreeBattleGuide also
    /// requires engagement to be false.
    /// </summary>
    public bool recyclable = true;
    public float ATT;
    public float DEF;
    public bool carteDevoilee = false;
    public string polymorphisme;
    public bool engagement = false;

    /// <summary>
    /// True between moveToDuel and removeFromDuel; it tells removeFromDuel whether the card must be
    /// reparented.
    /// </summary>
    public bool duel = false;

    public int indexOrder;

    public int blocageATT;
    /// <summary>
    /// Sign that mirrors x offsets and rotation angles: 1 for camp 0, -1 for any other camp.
    /// </summary>
    public int jeremieInvertValue = 1;

    public CombatScene CS;

    /// <summary>
    /// The card starts disabled, with its animator and overlight off, and stays hidden until
    /// engager activates it.
    /// </summary>
    public BattleGuide(CombatScene csN, CarteGraph ccg, Transform ORIGINAL_TRANSFORM)
    {
        CS = csN;
        cg = ccg;
        cg.anim.enabled = false;
        cg.overLight.SetActive(false);
        originalTransform = ORIGINAL_TRANSFORM;

        //4- MASQUER BATTLEGUIDE qui ne sont pas affectés par les 2 premiers guides
        cg.gameObject.SetActive(false);
        nom = "BattleGuide recyclable";
        cg.name = "BattleGuide recyclable";
    }

    public void updateMaj()
    {
        if (doExists())
        {
            cg.maj(PV, AP, ModeDefense, string.Empty);
        }
    }
    /*1- récupère infos du LyokoGuide de manière unique - cela coupe le lien avec LyokoGuide*/
    public void assign(LyokoGuide lg = null)
    {
        recyclable = false;

        linkedGuide = lg;

        idUnique = lg.idUnique;


        nom = linkedGuide.nom;
        cg.name = "BattleGuide " + nom;
        PV = linkedGuide.PV;
        AP = linkedGuide.AP;
        blocageATT = linkedGuide.blocageATT;
        lgType = linkedGuide.lgType;
        camp = linkedGuide.camp;
        polymorphisme = linkedGuide.polymorphisme;
        ModeDefense = linkedGuide.ModeDefense;
        ATT = linkedGuide.ATT;
        DEF = linkedGuide.DEF;
        if (lg.lgType == LgTypes.LyokoGuerrier)
        {
            adnState = LyokoGuerrier.getByName(nom).get_ADN_state();
        }
        else
        {
            adnState = 0;
        }

        cg.setGuideRef(lg);
        // The card is parked at x = 70 * sign, for example -70 for camp 1, keeping its slot's y,
        // until engager slides it to the slot's x.
        if (camp == 0)
        {
            jeremieInvertValue = 1;
        }
        else
        {
            jeremieInvertValue = -1;
        }
        cg.transform.localPosition = new Vector3(70 * jeremieInvertValue, originalTransform.localPosition.y, 0);


        // Turned face down at once, with no tween.
        tournerCarte(true);
    }

    /// <summary>
    /// Scans in list order and returns null when the list is empty or every entry is in use.
    /// </summary>
    public static BattleGuide getFreeBattleGuide(List<BattleGuide> lBG)
    {
        BattleGuide toReturn = null;

        foreach (BattleGuide bg in lBG)
        {
            if (bg.recyclable)
            {
                if (bg.engagement == false)
                {
                    toReturn = bg;
                    break;
                }
            }
        }

        return toReturn;
    }


    /*2- set des AP et PV du LyokoGuide lié en fonction de ceux du BattleGuide

 Sert à changer le PV et AP du guide à travers CS
 
 */
    public void correspondanceAP_PV()
    {
        // Compares before overwriting, so the indicators must come before the two assignments at
        // the end, which would make the values equal. If the guide has PV 50 and this copy 30,
        // pertePV shows and the guide drops to 30; equal values show nothing.
        if (doExists())
        {
            if (linkedGuide.PV > this.PV)
            {
                cg.pertePV.SetActive(true);
            }
            else if (linkedGuide.PV < this.PV)
            {
                cg.regainPV.SetActive(true);
            }

            if (linkedGuide.AP > this.AP)
            {
                cg.perteAP.SetActive(true);
            }
            else if (linkedGuide.AP < this.AP)
            {
                cg.regainAP.SetActive(true);
            }

            // A warrior with a com card plays the same loss or gain animations on that card too.
            if (linkedGuide.lgType == LgTypes.LyokoGuerrier && linkedGuide.hasComCarte())
            {
                if (linkedGuide.PV > this.PV)
                {
                    ActionsComCarte.getByID(linkedGuide.numero_Ca).AnimpertePV();
                }
                else if (linkedGuide.PV < this.PV)
                {
                    ActionsComCarte.getByID(linkedGuide.numero_Ca).AnimregainPV();
                }

                if (linkedGuide.AP > this.AP)
                {
                    ActionsComCarte.getByID(linkedGuide.numero_Ca).AnimperteAP();
                }
                else if (linkedGuide.AP < this.AP)
                {
                    ActionsComCarte.getByID(linkedGuide.numero_Ca).AnimregainAP();
                }
            }

            linkedGuide.PV = PV;
            linkedGuide.AP = AP;
        }
    }

    /*3- Remet la carte BG à son parent originel 

      Appelé après le combat

      */

    public void razAfterBattle()
    {
        // raz runs first, while the link is still valid, so the guide's combat is ended;
        // desengager then takes the card out of the duel and slides it away.
        raz();
        desengager();
        duel = false;
    }


    // Fonction raz() est pour préparer le recyclage des cartes de BG Défense et Attaque
    public void raz()
    {
        if (doExists())
        {
            linkedGuide.terminer_combat();
        }
        // From here getFreeBattleGuide can hand this instance out again, once it is also
        // disengaged.
        recyclable = true;
        nom = "BattleGuide recyclable";
        cg.name = "BattleGuide recyclable";
    }

    /* appelé quand le guide BG meurt pour supprimer liens et revirtualiser le guerrier ou autre avant la raz() */
    public void eliminer()
    {
        // Devirtualizes before raz, because clearing linkedGuide afterwards makes doExists false.
        // Warriors are found by name, other guides devirtualize themselves.
        Debug.Log("eliminerFromBattle : " + nom);
        if (doExists())
        {
            if (lgType == LgTypes.LyokoGuerrier)
            {
                LyokoGuerrier.getByName(nom).setInDevirt(false, false, false, false);
            }
            else
            {
                linkedGuide.devirtualiser();
            }
        }
        raz();
        linkedGuide = null;

        // Animated flip to the back face.
        tournerCarte(false);
    }

    /// <summary>
    /// Returns true only when a link exists, the linked guide isn't recycled, and its idUnique
    /// still matches. A guide recycled and reassigned under a new idUnique therefore fails.
    /// </summary>
    public bool doExists()
    {
        if (linkedGuide != null)
        {
            if (linkedGuide.recyclable == false)
            {
                if (linkedGuide.idUnique == this.idUnique)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The reveal waits for the slide to finish, so devoilerCarte sees x equal to the slot's x and
    /// uses the 113 degree angle.
    /// </summary>
    public void engager()
    {
        engagement = true;
        cg.gameObject.SetActive(true);
        cg.transform.DOLocalMoveX(originalTransform.localPosition.x, CombatScene.vitesseTransition).OnComplete(delegate
        {
            devoilerCarte();
        });
    }

    /// <summary>
    /// Slides to 60 * sign, not the 70 used by assign, and snaps the card face down once it
    /// arrives.
    /// </summary>
    public void desengager()
    {
        removeFromDuel();
        cg.gameObject.SetActive(true);
        engagement = false;
        cg.transform.DOLocalMoveX((60 * jeremieInvertValue), CombatScene.vitesseTransition).OnComplete(delegate
        {
            tournerCarte(true);
        });
    }


    /*détourne la carte avec retournement*/
    public void devoilerCarte(bool immediat = false)
    {
        if (immediat == false)
        {
            if (cg.transform.localPosition.x == originalTransform.localPosition.x)
            {
                cg.transform.DOLocalRotate(new Vector3(0, 113 * jeremieInvertValue, 0), CombatScene.vitesseTransition).OnComplete(ENDdevoilerCarte);
            }
            else
            {
                cg.transform.DOLocalRotate(new Vector3(0, 90 * jeremieInvertValue, 0), CombatScene.vitesseTransition).OnComplete(ENDdevoilerCarte);
            }
        }
        else
        {
            cg.modeBackFace(false);
            cg.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }
    }
    void ENDdevoilerCarte()
    {
        // The face swaps at the intermediate angle; carteDevoilee becomes true as the final
        // half-second turn starts.
        cg.modeBackFace(false);
        cg.transform.DOLocalRotate(new Vector3(0, 0 * jeremieInvertValue, 0), .5f);
        carteDevoilee = true;
    }

    /*retourne la carte avec retournement*/
    public void tournerCarte(bool immediat = false)
    {
        // Cleared first, on both paths.
        carteDevoilee = false;
        if (immediat == false)
        {
            // The angle is 90 * sign by default and 65 * sign at the slot. Off the slot, camp 0
            // between x -120 and -60, or camp 1 between 60 and 120, uses an unsigned 98: camp 0 at
            // x -80 gives 98, camp 0 at x 60 gives 90.
            int angle = 90 * jeremieInvertValue;
            if (cg.transform.localPosition.x == originalTransform.localPosition.x)
            {
                angle = 65 * jeremieInvertValue;
            }
            else
            {
                if (camp == 0)
                {
                    if (cg.transform.localPosition.x < -60)
                    {
                        if (cg.transform.localPosition.x > -120)
                        {
                            angle = 98;
                        }
                    }
                }
                if (camp == 1)
                {
                    if (cg.transform.localPosition.x > 60)
                    {
                        if (cg.transform.localPosition.x < 120)
                        {
                            angle = 98;
                        }
                    }
                }
            }
            cg.transform.DOLocalRotate(new Vector3(0, angle, 0), CombatScene.vitesseTransition).OnComplete(ENDtournerCarte);
        }
        else
        {
            cg.modeBackFace(true);
            cg.transform.localRotation = new Quaternion(0, 180 * jeremieInvertValue, 0, 0);
        }
    }
    public void ENDtournerCarte()
    {
        // The back face swaps at the intermediate angle, then the card finishes turning to 180 *
        // sign.
        cg.modeBackFace(true);
        cg.transform.DOLocalRotate(new Vector3(0, 180 * jeremieInvertValue, 0), CombatScene.vitesseTransition);
    }


    /*supprime la carte du duel en cours*/
    public void removeFromDuel()
    {
        // Does nothing unless moveToDuel ran. Camp 0 goes back under conteneurXanaResize and every
        // other camp under conteneurJeremieResize; the world position is kept.
        if (duel)
        {
            duel = false;
            if (camp == 0)
            {
                cg.transform.SetParent(CS.conteneurXanaResize);
            }
            else
            {
                cg.transform.SetParent(CS.conteneurJeremieResize);
            }
        }
    }
    /*déplace et change la échelle de la carte pour la replacer à sa position d'origine*/
    public void moveBackToOriginalPos(bool retournement = false, bool retournementInverse=false)
    {
        // Reparents first so the local tweens target the slot in container space; rotation is
        // restored only when retournement is false.
        removeFromDuel();
        cg.transform.DOLocalMove(originalTransform.localPosition, CombatScene.vitesseTransition);
        cg.transform.DOScale(originalTransform.localScale, CombatScene.vitesseTransition);


        if (!retournement)
        {
            cg.transform.DORotate(originalTransform.rotation.eulerAngles, CombatScene.vitesseTransition);
        }

    }
    /// <summary>
    /// Reparents under the combat scene and tweens world position, rotation and scale to the camp's
    /// big pose. A camp other than 0 or 1 only gets the duel flag set.
    /// </summary>
    public void moveToDuel()
    {
        duel = true;

        if (camp == 0)
        {
            cg.transform.SetParent(CS.transform);
            cg.transform.DOMove(CS.XanaPosBig.transform.position, CombatScene.vitesseTransition);
            cg.transform.DORotate(CS.XanaPosBig.transform.rotation.eulerAngles, CombatScene.vitesseTransition);
            cg.transform.DOScale(CS.XanaPosBig.transform.localScale, CombatScene.vitesseTransition);
        }
        else if (camp == 1)
        {
            cg.transform.SetParent(CS.transform);
            cg.transform.DOMove(CS.JeremiePosBig.transform.position, CombatScene.vitesseTransition);
            cg.transform.DORotate(CS.JeremiePosBig.transform.rotation.eulerAngles, CombatScene.vitesseTransition);
            cg.transform.DOScale(CS.JeremiePosBig.transform.localScale, CombatScene.vitesseTransition);
        }
    }
}
