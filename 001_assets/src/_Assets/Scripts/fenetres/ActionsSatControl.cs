/*
 * Satellite control window: it caches its FSatControlPrefab, keeps an unlock flag set by
 * debloquer, and stores the chosen satellite number. Button clicks go through clicBTN to
 * selectionnerSat, which only accepts a choice once the window has reached the animzoom2 state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsSatControl : ActionsF
{
    public FSatControlPrefab graph;

    public bool debloquage;

    public int selectionSat;

    public ActionsSatControl(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {
    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FSatControlPrefab>();
    }

    public override void onCloseFinished()
    {
    }

    public void debloquer()
    {
        debloquage = true;
    }

    public void clicBTN(int numSat)
    {
        selectionnerSat(numSat);
    }

    public void selectionnerSat(int numSat)
    {
        // Before the zoom animation reaches animzoom2, the click is refused with the
        // not-initialised message and selectionSat keeps its old value.
        if (etat == Etat.animzoom2)
        {
            selectionSat = numSat;
        }
        else
        {
            GameScene.gProcedures.msg_pas_init_sansNom();
        }
    }

    public void endMove()
    {
    }
}
