/*
 * Runs the Carthage interface window: it sets a loading rate when opening finishes and can be
 * interrupted.
 */
using UnityEngine;
public class ActionsCarthageInterface : ActionsF
{
    public FCarthageInterfacePrefab graph;
    public float tauxChargement;
    public ActionsCarthageInterface(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FCarthageInterfacePrefab>();
    }

    public override void onOpenStarted()
    {
    }

    public override void onOpenFinished()
    {
        if (VarG.debug)
        {
            // In debug mode the rate is 0.005, five times the normal 0.001.
            tauxChargement = 0.005f;
        }
        else
        {
            tauxChargement = 0.001f;
        }
    }
    

    public void avancement()
    {
    }

    /// <summary>
    /// Shows the interruption message, closes the window, then raises the matching anomaly.
    /// </summary>
    public void interrompre()
    {
        MSG.aff("interruptionInterface");
        fermer();
        ActionsAnomalie.executionMultiple("interruptionInterface");
    }

    public override void onCloseStarted()
    {
    }

}
