/*
 * Scan-card panel component. Start registers the instance in the static liste, which only razListe
 * empties. Start also flags CarteDechargement and disables CarteChoixBase's animator. The son
 * methods each play one interface sound through BanqueSonore. onEndDevirt and onEndDisappear do
 * nothing unless refActionsCarteScan.typeDevirtSansTransition is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class FCarteScannPrefab : FContentPrefab {

    public CarteGraph CarteChoixBase = null;
    public CarteGraph CarteDechargement = null;

    public static List<FCarteScannPrefab> liste = new List<FCarteScannPrefab>();
    public Animator anim;
    public GameObject sbbarre;
    public Animator sbCharge;
    public ActionsCarteScann refActionsCarteScan;

    public void Start()
    {
        liste.Add(this);
        CarteDechargement.isCarteDechargement = true;
        CarteChoixBase.anim.enabled = false;
    }

    public static void razListe()
    {
        // Needed because Start only ever adds, so stale instances stay listed until this runs.
        liste.Clear();
    }

    public void sonScanConfirm()
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonCarteScanConfirm);
    }

    public void sonScanVirt()
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonCarteScanVirt);
    }

    public void sonScanDevirt()
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonCarteScanDevirt);
    }

    public void onEndDevirt()
    {
        if (refActionsCarteScan.typeDevirtSansTransition)
        {
            // Restarts the reverse appear state from its beginning: layer -1 picks the first layer
            // holding that state, and normalized time 0 is the start.
            anim.Play("carteGraphVirt_appearReverse", -1, 0f);
            if (refActionsCarteScan.LGselect != null)
            {
                // Removes the selected entry's nom from both VarG lists, then empties the scanner
                // looked up by that same nom.
                VarG.devirtliste.Remove(refActionsCarteScan.LGselect.nom);
                VarG.frontiereliste.Remove(refActionsCarteScan.LGselect.nom);

                Scanner.getScannerByName(refActionsCarteScan.LGselect.nom).vider();

                ActionsF.transition.majCam();
                ActionsF.transition.updateCasesNoms();
                // casevirt with false runs only when the transition view's chosen nom matches the
                // one being removed.
                if (ActionsF.transition.nomLG_choisi == refActionsCarteScan.LGselect.nom)
                {
                    ActionsF.transition.casevirt(ActionsF.transition.caseAffichee, false);
                }

                refActionsCarteScan.LGselect.frontiereProfil.raz();
            }
        }
    }

    public void onEndDisappear()
    {
        if (refActionsCarteScan.typeDevirtSansTransition)
        {
            // Closes the scan actions only in the no-transition mode.
            refActionsCarteScan.fermer();
        }
    }
}
