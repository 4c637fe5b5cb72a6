/*
 * Handles the Aelita clone window. Opening sets cloneAelita_etat to 1, confirmerCreation creates
 * the clone guide and sets it to 2, and only then can switchMove toggle automatic movement.
 * Automatic movement takes upkeep energy into energieProfile and returns it when switched off.
 * Closing the window removes the clone and returns the energy through raz.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionsClonageLG : ActionsF
{
    public FClonageLGPrefab graph;

    public int cloneAelita_etat;

    public bool deplacementAuto;

    public EnergieNeeder energieProfile;

    public LyokoGuide lg;
    /// <summary>
    /// Clone stability starts at 1; onTick takes 0.01 per unpaused tick and ends the clone at or
    /// below 0, after about 100 ticks.
    /// </summary>
    float stabilité = 1f;

    public ActionsClonageLG(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FClonageLGPrefab>();

        energieProfile = new EnergieNeeder("ia clone", 0, string.Empty);
    }

    public void moveControl()
    {
        switchMove();
    }
    /// <summary>
    /// Returns the movement energy only if automatic movement was on.
    /// </summary>
    public override void raz()
    {
        if (deplacementAuto)
        {
            energieProfile.rendreEnergie();
            deplacementAuto = false;
        }
    }
    public void switchMove()
    {
        // Uses the static clonageLG instance and requires the clone to exist (state 2). Turning
        // movement on sends the upkeep amount to the profile; if that amount is missing, a message
        // is shown.
        if (ActionsF.clonageLG.etat != Etat.ferme)
        {
            if (cloneAelita_etat == 2)
            {
                if (deplacementAuto)
                {
                    energieProfile.rendreEnergie();
                    deplacementAuto = false;
                }
                else
                {
                    if (Camps.jeremie.energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.iaClone.maintien))
                    {
                        Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.iaClone.maintien);
                        deplacementAuto = true;
                        MSG.aff("activMoveClone");
                    }
                    else
                    {
                        MSG.aff("pasAssezEnergie");
                    }
                }
            }
        }
    }

    public override void onOpenStarted()
    {
        cloneAelita_etat = 1;
    }

    public override void onOpenFinished()
    {
    }

    /// <summary>
    /// endClone is passed true so it does not call fermer again from inside the close.
    /// </summary>
    public override void onCloseStarted()
    {
        ActionsF.lecteurCD.switchprogramme(ProgramsTypes.nothing);
        
       endClone(true);
        raz();
    }

    public void moveControlButton()
    {
    }

    public void confirmerCreation()
    {
        // A clone is created only when identifierGuide returns 999 for "clone_aelita" and Aelita
        // is virtualised. It is placed at Aelita's coordinates and stability resets to 1.
        if (LyokoGuide.identifierGuide("clone_aelita") == 999)
        {
            if (VarG.aelita.isVirt())
            {
                lg = LyokoGuide.create("clone_aelita", CRDManager.c("aelita"), 0);
                stabilité = 1f;
                cloneAelita_etat = 2;
                MSG.aff("cloneCreate");
            }
            else
            {
                MSG.aff("cloneErreur");
                endClone(false);
            }
        }
        else
        {
            MSG.aff("cloneErreur2");
        }
    }
    void onTick()
    {
        if (!VarG.modePause)
        {
            stabilité -= 0.01f;
            if (stabilité <= 0)
            {
                MSG.aff("cloneTempsEcouler");
                endClone(false);
            }
        }
    }
    /// <summary>
    /// Devirtualises the clone guide if identifierGuide finds one. When not called from closing, it
    /// also closes the window, which runs onCloseStarted and calls endClone again with true.
    /// </summary>
    public void endClone(bool appelDepuisFermeture = false)
    {
        if (LyokoGuide.identifierGuide("clone_aelita") != 999)
        {
            LyokoGuide.getByID(LyokoGuide.identifierGuide("clone_aelita")).devirtualiser();
            lg = null;
        }
        if(!appelDepuisFermeture)
        {
            fermer();
        }
    }
}
