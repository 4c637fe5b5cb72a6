/*
 * Drives the transfer bar as shared static state over one Barretransfgraph, which holds five
 * cards, a frame and a button. initialisation must run first, because every other method uses the
 * graph and rectBarre it sets. The first button press slides the bar up; verif then sets moved and
 * looping and clears transfers. A second press slides the bar back, and verif resets everything
 * through raz. While the bar is open, transferer picks the searched guerrier, binds the available
 * guerriers to the cards and starts a looping deal through callNextCard. carteIsOnTopTransf
 * freezes the deal when the searched guerrier's card reaches the top.
 */
using System.Collections.Generic;
using DG.Tweening;

using UnityEngine;
using UnityEngine.UI;


public class BarreTransfert
{

    /// <summary>
    /// Found by the GameObject name "BarreTransfert" in initialisation, and null before that call.
    /// </summary>
    public static Barretransfgraph graph;

    public static LyokoGuerrier LGrecherche;

    /// <summary>
    /// Anchored position (0,0) is the resting place; (0,200) is the raised, open place.
    /// </summary>
    private static RectTransform rectBarre;

    /// <summary>
    /// True only while a slide tween runs. It blocks new slides until verif clears it.
    /// </summary>
    public static bool isMoving = false;
    /// <summary>
    /// True while the bar is open. It decides whether the next slide opens or closes the bar, and
    /// transferer requires it.
    /// </summary>
    public static bool moved = false;

    /// <summary>
    /// Kept in the order cartetransf1 to cartetransf5, so list index and indexInBarreTransf match
    /// after transferer.
    /// </summary>
    public static List<CarteGraph> cartes = new List<CarteGraph>();
    private static int lastCardIndexOnTop = 0;

    /// <summary>
    /// Each card is activated before disableClick is called. raz then deactivates the cards, and
    /// the bar is hidden last. raz calls GameScene.gProcedures.transf, so that must already exist.
    /// </summary>
    public static void initialisation()
    {
        graph = GameObject.Find("BarreTransfert").GetComponent<Barretransfgraph>();
        rectBarre = graph.GetComponent<RectTransform>();
        cartes.Clear();
        cartes.AddMany( graph.cartetransf1, graph.cartetransf2, graph.cartetransf3, graph.cartetransf4, graph.cartetransf5 );
        foreach (CarteGraph c in cartes)
        {
            c.gameObject.SetActive(true);
            c.disableClick();
        }
        raz();
        graph.gameObject.SetActive(false);
    }

    /// <summary>
    /// With direct, the bar just appears. Otherwise it jumps instantly to x -1300 and slides to 0
    /// while fading in over one second.
    /// </summary>
    public static void affichage(bool direct = false)
    {
        graph.gameObject.SetActive(true);
        if (!direct)
        {
            rectBarre.DOAnchorPos(new Vector2(-1300, 0), 0f);

            graph.GetComponent<CanvasGroup>().alpha = 0f;
            rectBarre.DOAnchorPos(new Vector2(0, 0), 1f).SetEase(Ease.InOutSine);
            graph.GetComponent<CanvasGroup>().DOFade(1f, 1f).SetEase(Ease.InOutSine);

        }
    }

    /// <summary>
    /// Sends the bar behind its siblings, freezes the frame animator and clears the search. It
    /// snaps the position to (0,0) with no tween, then hides every card and restores its animator
    /// speed to 1 so the next deal can play.
    /// </summary>
    public static void raz()
    {
        graph.pushBack();
        moved = false;
		graph.cadreTransf.SetActive(false);
        graph.cadreTransf.GetComponent<Animator>().speed = 0f;
        GameScene.gProcedures.transf.terminer();
        isMoving = false;
        LGrecherche = null;
        lastCardIndexOnTop = 0;
        rectBarre.anchoredPosition = new Vector2(0, 0);
        graph.cadreTransf.SetActive(false);
        graph.btca.SetActive(false);
        foreach (CarteGraph c in cartes)
        {
            c.gameObject.SetActive(false);
            c.raz();
            c.anim.speed = 1f;
        }
    }

    /// <summary>
    /// A match happens only when the card's LGref equals LGrecherche. On a match, the frame plays
    /// its confirm animation and every card animator is frozen at speed 0, so the matched card
    /// stays on top. Its index is recorded and the end sound plays. Any other card just plays
    /// distributeEnd and keeps going.
    /// </summary>
    public static void carteIsOnTopTransf(CarteGraph cg = null)
    {
        if (cg.LGref != null && cg.LGref == LGrecherche)
        {
            Debug.Log("LGrecherche:"+LGrecherche.nom+"  thisCGindex:"+cg.indexInBarreTransf+"  lastCGIndex:"+lastCardIndexOnTop);
            graph.cadreTransf.GetComponent<Animator>().speed = 1f;
            graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfConfirm", -1, 0f);
            cg.anim.Play("carteGraph_distributeEnd", -1, 0f);

            foreach (CarteGraph c in cartes)
            {
                c.anim.speed = 0f;
            }
            lastCardIndexOnTop = cg.indexInBarreTransf;
            graph.audioSource.PlayOneShot(BanqueSonore.Instance.sonTransfChoixFin);
        }
        else
        {
            cg.anim.Play("carteGraph_distributeEnd", -1, 0f);
        }
    }

    /// <summary>
    /// Refused with a message while the Lyoko connection is down. Ignored while a slide is already
    /// running. The bar is brought to the front before it moves.
    /// </summary>
    public static void deplacementbarretransf()
    {
        if (!ActionsF.connexionLyoko.etatConnexion)
        {
            MSG.aff2(MSG.getWord("indispo") + " " + MSG.getWord("connexionLyoko") + " " + MSG.getWord("noinit"));
        }
        else if (!isMoving)
        {
            isMoving = true;
            graph.pushFront();
            // moved is true, so the bar is closing. The search is cleared, looping is stopped so
            // callNextCard halts, the cards are unfrozen, the frame plays in reverse if it is
            // shown, and the bar slides back to 0 over 0.8 s.
            if (moved)
            {
                GameScene.gProcedures.transf.initialiser();
                LGrecherche = null;
                looping = false;
                foreach (CarteGraph c in cartes)
                {
                    c.anim.speed = 1f;
                }
                if (graph.cadreTransf.activeSelf)
                {
                    graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfReverse", -1, 0f);
                }
                BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonBarreTransfertSlideOut);
                rectBarre.DOAnchorPos(new Vector2(0, 0), 0.8f, true).OnComplete(() => verif()).SetEase(Ease.InOutSine);

            }
            else
            {
                // moved is false, so the bar is opening and rises to y 200 over 0.9 s. The
                // snapping flag keeps the position on whole pixels.
                BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonBarreTransfertSlideIn);
                rectBarre.DOAnchorPos(new Vector2(0, 200f), 0.9f, true).OnComplete(() => verif()).SetEase(Ease.InOutSine);
            }
        }
    }

    /// <summary>
    /// Runs from the tween's OnComplete. moved still holds its value from before the slide, so true
    /// here means the bar has just closed.
    /// </summary>
    private static void verif()
    {
        isMoving = false;
        if (moved)
        {
            raz();
            GameScene.gProcedures.transf.terminer();
            MSG.aff2( MSG.getWord("transfsave") );
        }
        else
        {
            moved = true;
            looping = true;
            Debug.Log("transferList et scanList CLEARED");
            RAZ.transferts();
        }
    }

    /// <summary>
    /// The click sound always plays. The bar can move when the transition case is in its normal
    /// state, or when it is already open, so an open bar can always be closed.
    /// </summary>
    public static void transfbtn1() //Btn "Barre de Transfert"
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonBarreTransfertButton);
        
        if (ActionsF.transition.etat == CaseStatus.cNormal || moved)
        {
            deplacementbarretransf();
        }
        else 
        {
            MSG.aff2(MSG.getWord("fTransitionOpen") + "- " + MSG.getWord("procTransfImpo"));
        }
    }

    /// <summary>
    /// Toggles ActionsAnomalie.activation and announces the new state.
    /// </summary>
    public static void transfbtn2() //Btn "Anomalie"
    {
        
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonBarreTransfertButton);
       
        if (ActionsAnomalie.activation)
        {
            ActionsAnomalie.activation = false;
            MSG.aff2(MSG.getWord("fAnomalieDesactiv")); // Anomalie désactivée.
        }
        else
        {
            ActionsAnomalie.activation = true;
            MSG.aff2(MSG.getWord("fAnomalieActiv")); // Anomalie activée.
        }
    }

    /// <summary>
    /// Toggles the transition's automatic closing of virtualisation links and announces the new
    /// state.
    /// </summary>
    public static void transfbtn3()
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonBarreTransfertButton);
    
        if (ActionsF.transition.autoCloseVirtDevirt)
        {
            ActionsF.transition.autoCloseVirtDevirt = false;
            MSG.aff2(MSG.getWord("fermeLinkAuto") + ": " + MSG.getWord("desactiv")); // Fermeture automatique des liens: désactivée.
        }
        else
        {
            ActionsF.transition.autoCloseVirtDevirt = true;
            MSG.aff2(MSG.getWord("fermeLinkAuto") + ": " + MSG.getWord("activ")); // Fermeture automatique des liens: activée.
        }
    }

    /// <summary>
    /// Plays the click sound and hands the Lyoko connection to its own executeOrClose.
    /// </summary>
    public static void transfbtn4()
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonBarreTransfertButton);
        
        ActionsF.connexionLyoko.executeOrClose();
    }

/// <summary>
/// Set by verif when the bar opens and cleared when it closes. callNextCard does nothing while it
/// is false.
/// </summary>
public static bool looping = false;
    /// <summary>
    /// Shows the card after previousCardIndex and wraps to the first. With five cards, index 2
    /// leads to card 3, and index 4 gives 5 &gt; 5 as false, so card 0 comes next. The card is made
    /// transparent before activation and its animation is restarted at time 0.
    /// </summary>
    public static void callNextCard(int previousCardIndex) //distribution en boucle des cartes
    {
        if (!looping)
        {
            return;
        }
        if (cartes.Count > previousCardIndex + 1)
        {
            cartes[previousCardIndex + 1].GetComponent<CanvasGroup>().alpha = 0f;
            cartes[previousCardIndex + 1].gameObject.SetActive(true);
            cartes[previousCardIndex + 1].anim.Play("carteGraph_distribute", -1, 0);
        }
        else
        {
            cartes[0].GetComponent<CanvasGroup>().alpha = 0f;
            cartes[0].gameObject.SetActive(true);
            cartes[0].anim.Play("carteGraph_distribute", -1, 0);
        }
    }

    //TRANSFERT
    public static void transferer(string nomperso)
    {
        // Refused with a message until the bar has opened.
        if (!moved)
        {
            GameScene.gProcedures.transf.msg_pas_init();
            return;
        }
        LGrecherche = LyokoGuerrier.getByName(nomperso);
        // An unavailable guerrier is skipped silently. After that, the checks run in a fixed
        // order: lost, already virtualised, in devirtualisation or transfer, blocked at the
        // frontier. setInTransf is called only once all of those pass, and a false result is
        // reported as an unavailable scanner.
        if (!LGrecherche.isDisponible())
        {
            return;
        }
        if (LGrecherche.isPerdu())
        {
            MSG.aff2(MSG.getWord("transfimpo") + " : " + MSG.getWord("lgPerdu"));
        } else if (LGrecherche.isVirt())
        {
            MSG.aff2(MSG.getWord("transfimpo") + " : " + LGrecherche.nom + " " + MSG.getWord("deja") + " " + MSG.getWord("virtV"));
        } else if (LGrecherche.isInDevirt() || LGrecherche.isTransf())
        {
            MSG.aff2(MSG.getWord("transfimpo") + " : " + LGrecherche.nom + " " + MSG.getWord("deja") + " " + MSG.getWord("transferV"));
        } else if (LGrecherche.isFront())
        {
            MSG.aff2(MSG.getWord("transfimpo") + " : " + LGrecherche.nom + " " + MSG.getWord("bloqueEntreMonde"));
        } else if (!LGrecherche.setInTransf())
        {
            MSG.aff2(MSG.getWord("scanner") + " " + MSG.getWord("indispo"));
        } 
        else
        {
            // Rebuilds the list in fixed order. Guerriers with missionDisponible, taken in
            // LyokoGuerrier.liste order, fill cards 0, 1, 2 and so on, and lost ones are greyed.
            // For three specific names, raz is called on the card right after it is set up.
            cartes.Clear();
            cartes.AddMany( graph.cartetransf1, graph.cartetransf2, graph.cartetransf3, graph.cartetransf4, graph.cartetransf5 );
            int i = 0;
            foreach (LyokoGuerrier lg in LyokoGuerrier.liste)
            {
                if (lg.missionDisponible)
                {
                    cartes[i].setLGref(lg);
                    cartes[i].setToGrey(lg.isPerdu());
                    cartes[i].indexInBarreTransf = i;
                    if (lg.nom == "william" || lg.nom == "jeremie" || lg.nom == "franz")
                    {
                        cartes[i].raz();
                    }
                    i++;
                }
            }
            ActionsF.telephone.verif_isInTransition(LGrecherche.nom);
            VarG.arretdefilement = LGrecherche.nom;
            // An inactive btca means this is the first transfer since the bar opened. The frame,
            // button and start sound come up, every card is parked at the end of its deal
            // animation and hidden, and card 0 starts the deal at time 0.
            if (!graph.btca.activeInHierarchy)
            {
                graph.btca.SetActive(true);
                graph.cadreTransf.SetActive(true);
                graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfStart", -1, 0f);
                graph.audioSource.PlayOneShot(BanqueSonore.Instance.sonTransfDebut);
                graph.cadreTransf.GetComponent<Animator>().speed = 1f;
                foreach (CarteGraph c in cartes)
                {
                    c.anim.Play("carteGraph_distribute", -1, 1f);
                    c.gameObject.SetActive(false);
                    c.GetComponent<CanvasGroup>().alpha = 0f;
                }
                cartes[0].gameObject.SetActive(true);
                cartes[0].anim.Play("carteGraph_distribute", -1, 0);
            }
            else
            {
                // A search is already shown. The frame is frozen at the start of its confirm
                // animation and the card animators are resumed, so the deal continues toward the
                // new target.
                graph.cadreTransf.GetComponent<Animator>().speed = 0f;
                graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfConfirm", -1, 0f);
                foreach (CarteGraph x in cartes)
                {
                    x.anim.speed = 1f;
                }

            }
            // During a transition, the case names are refreshed to reflect the new transfer.
            if (ActionsF.transition.etat == CaseStatus.cTransition)
            {
                ActionsF.transition.updateCasesNoms();
            }
        }
    }
}
