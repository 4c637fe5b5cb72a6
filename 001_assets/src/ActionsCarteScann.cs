/*
 * Drives the scan cards that show a Lyoko warrior's virtualization and devirtualization. The order
 * of construction decides each card's role: the first four go into listeScan, with index 0 marked
 * as the transition card, and later ones go into listeDevirt as cards that devirtualize once open.
 * openDevirtFor takes the first closed devirt card, loads the warrior and opens it, and
 * onOpenFinished then runs devirt for that warrior. The display methods push LGselect to both
 * sub-cards around their animator state changes, and onCloseFinished clears it.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class ActionsCarteScann : ActionsF
{
    public FCarteScannPrefab graph;
    public int numero;
    public bool inChargeSuite;
    public LyokoGuerrier LGselect;
    public bool typeDevirtSansTransition;
    public bool scannedWhenOpen;
    public bool isTransitionCard;
    /// <summary>
    /// Cards made after the first four; each has typeDevirtSansTransition set and a numero counted
    /// from 0 within this list.
    /// </summary>
    public static List<ActionsCarteScann> listeDevirt = new List<ActionsCarteScann>();
    public static List<ActionsCarteScann> listeScan = new List<ActionsCarteScann>();
    public ActionsCarteScann(string REFfcp = "", float crdX = 0.0f, float crdY = 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {
        // With four scan cards already registered, the fifth construction gets numero 0 in
        // listeDevirt, the sixth gets 1, and so on; razListe clears both lists, so numbering
        // restarts.
        if (ActionsCarteScann.listeScan.Count < 4)
        {
            this.numero = ActionsCarteScann.listeScan.Count;
            ActionsCarteScann.listeScan.Add(this);
            if (this.numero == 0)
            {
                this.isTransitionCard = true;
            }
        }
        else
        {
            this.numero = ActionsCarteScann.listeDevirt.Count;
            this.typeDevirtSansTransition = true;
            ActionsCarteScann.listeDevirt.Add(this);
        }
    }
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        this.graph = fenetreGameObject.GetComponent<FCarteScannPrefab>();
        this.graph.CarteChoixBase.setLGref(null);
        this.graph.CarteDechargement.setLGref(null);
        this.graph.refActionsCarteScan = this;
    }
    public static void razListe()
    {
        ActionsCarteScann.listeDevirt.Clear();
        ActionsCarteScann.listeScan.Clear();
    }
    public void setTheParent()
    {
        // Reparents only the transition card (listeScan index 0) under the shared transition
        // window's object.
        if (this.isTransitionCard)
        {
            this.fGameObject.transform.SetParent(ActionsF.transition.fGameObject.transform);
        }
    }
    public override void onOpenStarted()
    {
        // SetParent with true keeps the world position; scale and local y/z are then forced so the
        // bar sits at y -8 inside the bottom bar.
        this.graph.sbbarre.transform.SetParent(this.GetBarreBasse().transform, true);
        this.graph.sbbarre.transform.localScale = new Vector3(1f, 1f, 1f);
        this.graph.sbbarre.transform.localPosition = new Vector3(this.graph.sbbarre.transform.localPosition.x, -8f, 1f);
		// Normalized time 1.0 starts the reverse appear state at its end frame.
		this.graph.anim.Play("carteGraphVirt_appearReverse", -1, 1.0f);
    }
	public override void onOpenFinished()
	{
		this.inChargeSuite = false;
		if (this.scannedWhenOpen)
		{
			this.graph.CarteChoixBase.setLGref(LGselect);
			this.graph.CarteDechargement.setLGref(LGselect);
			this.graph.anim.Play("carteGraphVirt_appearDevirt", -1, 0);
			this.graph.sbCharge.Play("sbCharge_virt", -1, 1.0f);
			this.graph.CarteChoixBase.setLGref(LGselect);
			this.graph.CarteDechargement.setLGref(LGselect);
		}
		else
		{
			this.graph.CarteChoixBase.setLGref(LGselect);
			this.graph.CarteDechargement.setLGref(LGselect);
			this.graph.anim.Play("carteGraphVirt_appear", -1, 0);
			this.graph.sbCharge.Play("sbCharge_devirt", -1, 1.0f);
			this.graph.CarteChoixBase.setLGref(LGselect);
			this.graph.CarteDechargement.setLGref(LGselect);
		}
		// LGselect.nom is read here, so a devirt card needs its warrior set before opening
		// finishes, as openDevirtFor does through charger.
		if (this.typeDevirtSansTransition)
        {
            this.devirt(this.LGselect.nom);
        }
    }
	public override void onCloseFinished()
	{
		this.inChargeSuite = false;
		this.scannedWhenOpen = false;
		this.LGselect = null;
		this.graph.CarteChoixBase.raz();
		this.graph.CarteDechargement.raz();
		this.graph.CarteChoixBase.setLGref(null);
		this.graph.CarteDechargement.setLGref(null);
	}
    /// <summary>
    /// Does nothing without a selected warrior; otherwise it snaps the appear state to its end,
    /// then plays the virt animations from their start.
    /// </summary>
    public void scanner()
    {
        if (this.LGselect != null)
        {
			this.graph.anim.Play("carteGraphVirt_appear", -1, 1.0f);
			this.graph.sbCharge.Play("sbCharge_devirt", -1, 1.0f);
			this.graph.CarteChoixBase.setLGref(LGselect);
			this.graph.CarteDechargement.setLGref(LGselect);

			this.graph.anim.Play("carteGraphVirt_virt", -1, 0);
			this.graph.sbCharge.Play("sbCharge_virt", -1, 0);
			this.graph.CarteChoixBase.setLGref(LGselect);
			this.graph.CarteDechargement.setLGref(LGselect);
		}
	}
    public void affToScann()
    {
		this.graph.CarteChoixBase.setLGref(LGselect);
		this.graph.CarteDechargement.setLGref(LGselect);
		this.graph.anim.Play("carteGraphVirt_appear", -1, 0);
		this.graph.sbCharge.Play("sbCharge_devirt", -1, 1.0f);
	}
    public void affAlreadyScanned()
    {
		this.graph.CarteChoixBase.setLGref(LGselect);
		this.graph.CarteDechargement.setLGref(LGselect);
		this.graph.anim.Play("carteGraphVirt_appearDevirt", -1, 0);
	}
    public void charger(LyokoGuerrier LG)
    {
		this.graph.sbCharge.Play("sbCharge_virt", -1, 1.0f);
		this.majPerso(LG);
	}
    public void affDirectScann(LyokoGuerrier LG)
    {
        this.majPerso(LG);
		this.graph.anim.Play("carteGraphVirt_appearDevirt", -1, 0);

	}
    private void majPerso(LyokoGuerrier LG)
    {
        this.LGselect = LG;
		this.graph.CarteChoixBase.setLGref(LGselect);
		this.graph.CarteDechargement.setLGref(LGselect);
	}
    public void majCaracs(int PV, int AP, bool DEF)
    {
        this.graph.CarteChoixBase.maj(PV, AP, DEF,string.Empty);
        this.graph.CarteDechargement.maj(PV, AP, DEF, string.Empty);
    }
    public override void raz()
    {
        this.graph.CarteChoixBase.raz();
        this.graph.CarteDechargement.raz();
    }
    public void isEnd()
    {
    }
	public void devirt(string nom)
	{
		// Looks the warrior up by name and makes it the selection; only scan cards get zeroed
		// stats, while devirt cards keep the stats already shown.
		this.majPerso(LyokoGuerrier.getByName(nom));

        if (!typeDevirtSansTransition)
        {
			this.graph.CarteChoixBase.maj(0, 0, false, string.Empty);
			this.graph.CarteDechargement.maj(0, 0, false, string.Empty);
		}
		this.graph.anim.Play("carteGraphVirt_devirt", -1, 0);
		this.graph.sbCharge.Play("sbCharge_devirt", -1, 0);
	}
    /// <summary>
    /// Removes the guide's name from VarG.virtliste, closes its com card when hasComCarte reports
    /// one, then shuts the guide down.
    /// </summary>
    public static void shutdownLG_forDevirt(LyokoGuide lGuide)
    {
        Debug.Log("CARTESCANN - shutdownLG_forDevirt");
        VarG.virtliste.Remove(lGuide.nom);
        if (lGuide.hasComCarte())
        {
            ActionsComCarte.getByID(lGuide.numero_Ca).fermer();
        }
        lGuide.shutdown();
    }
    /// <summary>
    /// Uses only the first closed devirt card; the rapid devirt message is shown even when every
    /// devirt card is already open.
    /// </summary>
    public static void openDevirtFor(LyokoGuerrier LG)
    {
        foreach (ActionsCarteScann carte in ActionsCarteScann.listeDevirt)
        {
            if (carte.etat == Etat.ferme)
            {
                // charger stores LG as LGselect, which onOpenFinished needs for its devirt call,
                // and scannedWhenOpen makes it pick the devirt-style appear animation.
                carte.execution(true);
                carte.scannedWhenOpen = true;
                carte.raz();
                carte.charger(LG);
                carte.affDirectScann(LG);
                break;
            }
        }
        MSG.aff2("devirt rapide : " + LG.nom);
    }

}
