/*
 * Handles the Carthage element-zoom window, which can open only while Carthage access is on.
 * Tunnel state is kept in tunnelOuvert, together with an energy profile whose energy goes back
 * when the tunnel closes. Several entry points open the window when it is closed and otherwise do
 * nothing.
 */
using UnityEngine;

public class ActionsCarthageElementZoom : ActionsF
{
    public FCarthageElementZoomPrefab graph;
    public EnergieNeeder energieProfile;
    public bool tunnelOuvert;
    public Territoire tunnelChoix;

    public ActionsCarthageElementZoom(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FCarthageElementZoomPrefab>();

        energieProfile = new EnergieNeeder("tunnel", 0, string.Empty);

    }

    public override void onOpenFinished()
    {
    }

    public override void onCloseStarted()
    {

    }



    /// <summary>
    /// A closed window opens only if Carthage access is on, and otherwise shows the access message.
    /// If the window is already open, an already-open message is shown instead.
    /// </summary>
    public override void execution(bool withErrorMessage = true)
    {
        if (etat == Etat.ferme)
        {
            if (GameScene.gProcedures.carthageAccess.etat)
            {
                ouvrir();
            }
            else
            {
                GameScene.gProcedures.carthageAccess.msg_pas_init();
            }
        }
        else
        {
            MSG.affDEJAouvert(MSG.getWName("elementzoom"));
        }
    }

    public void afficherCoeur()
    {

        Debug.Log("affCoeur");
        // The tunnel procedure is stopped even when the window is already open.
        GameScene.gProcedures.tunnel.stopper();

        if (etat == Etat.ferme)
        {
            execution();
        }
    }

    public void procederTunnel()
    {
    }
    public void tunnel_choixTerritoire(Territoire a)
    {
    }
    public void tunnel_execution()
    {
        if (etat == Etat.ferme)
        {
            execution();
        }
    }


    /// <summary>
    /// Checks whether the upkeep cost of tunnel activation is available; no energy is taken here.
    /// </summary>
    public override bool askForEnergie()
    {
        return Camps.jeremie.energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.activationTunnelLyoko.maintien);
    }

    /// <summary>
    /// Only an open tunnel is closed: its energy goes back, the map is updated and the tunnel
    /// procedure ends.
    /// </summary>
    public void fermerTunnel()
    {
        if (tunnelOuvert)
        {
            energieProfile.rendreEnergie(true, true);
            tunnelOuvert = false;
            ActionsF.carteVirtuelle.majTunnelOuverture(false);
            GameScene.gProcedures.tunnel.terminer();
        }
    }
    public void waitToOpen()
    {
    }
    public void ouvrirTunnel()
    {
        if (!tunnelOuvert)
        {
            tunnelOuvert = true;
            ActionsF.carteVirtuelle.majTunnelOuverture(true);
        }
        // Ends the tunnel procedure even when the tunnel was already open.
        GameScene.gProcedures.tunnel.terminer();
    }

    public void bruitageResolutionLabyrinthe()
    {
    }

    public void afficherTimerClef()
    {
        if (etat == Etat.ferme)
        {
            execution();
        }
    }
    public void updateTimerClef()
    {
        if (etat == Etat.ferme)
        {
            execution();
        }
    }
}
