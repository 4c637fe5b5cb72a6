/*
 * Switches the climate system for the climsc window. etatclim holds the on/off state and
 * animEnCours blocks switching until animEnd runs. Turning it on credits an energy bonus, while
 * turning it off or resetting hands the profile's energy back and calls appel_Energie.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionsClimSc : ActionsF
{
    public FClimScPrefab graph;
    public bool etatclim;

    /// <summary>
    /// Set by MAJanim and cleared by animEnd or razClim; while true, activer and desactiver refuse.
    /// </summary>
    public bool animEnCours;

    public EnergieNeeder energieProfile;

    public ActionsClimSc(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FClimScPrefab>();

        energieProfile = new EnergieNeeder("climsc", 0, string.Empty);



        graph.lumiere.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Plays the animations at normalized time 1, so the window opens on the final frame of the
    /// current state without replaying the transition.
    /// </summary>
    public override void onOpenStarted()
    {
        animEnCours = false;
        if (etatclim)
        {
            graph.mainAnim.Play("climScOn", -1, 1);
            graph.lumiere.Play("climScLumAnmReverse", -1, 1);
        }
        else
        {
            graph.mainAnim.Play("climScOff", -1, 1);
            graph.lumiere.Play("climScLumAnm", -1, 1);
        }
    }

    /// <summary>
    /// Only works while the system is off and no animation is running, and only if the upkeep
    /// amount is available. The bonus is then credited through getBack before the animation flips
    /// the state.
    /// </summary>
    public void activer(bool withMessage = true)
    {

        if (!etatclim && !animEnCours)
        {

            if(askForEnergie())
            {
                if (withMessage)
                {
                    MSG.aff("inversClim");
                }
                Camps.jeremie.energieMANAGER.getBack(DepensesEnergetiques.climsc.bonus, "climSC");
                MAJanim();
            }
            else if (withMessage)
            {
                MSG.aff("pasAssezEnergie");
            }

        }
        else if (withMessage)
        {
            MSG.aff2(MSG.getWord("inversClim") + " " + MSG.getWord("indispo"));
        }
    }
    /// <summary>
    /// Unlike activer, this always shows its messages.
    /// </summary>
    public void desactiver()
    {
        if (etatclim && !animEnCours)
        {
            MSG.aff("inversClim");
            energieProfile.rendreEnergie(true, true);
            Camps.jeremie.energieMANAGER.appel_Energie(energieProfile);
            MAJanim();
        }
        else
        {
            MSG.aff2(MSG.getWord("inversClim")+" "+MSG.getWord("indispo"));
        }
    }

    public override bool askForEnergie()
    {
        return Camps.jeremie.energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.climsc.maintien);
    }

    /// <summary>
    /// Forces the system off with no animation or animEnCours wait, and always shows the final off
    /// frames, even when it was already off.
    /// </summary>
    public void razClim()
    {
        if (etatclim)
        {
            energieProfile.rendreEnergie(true, true);
            Camps.jeremie.energieMANAGER.appel_Energie(energieProfile);
            etatclim = false;
            animEnCours = false;
            ActionsF.commandes.affEnergie();
            ActionsF.energieStat.majEnergieAff();
        }

        graph.lumiere.Play("climScLumAnm", -1, 1);
        graph.mainAnim.Play("climScOff", -1, 1);
    }

    /// <summary>
    /// The state flips first and then selects the animation. The animation starts at time 0 with a
    /// one-second light crossfade, and animEnCours stays true until animEnd.
    /// </summary>
    public void MAJanim()
    {
        animEnCours = true;
        etatclim = !etatclim;
        if (etatclim)
        {
            graph.mainAnim.Play("climScOn", -1, 0);
            graph.lumiere.CrossFade("climScLumAnmReverse", 1);
        }
        else
        {
            graph.mainAnim.Play("climScOff", -1, 0);
            graph.lumiere.CrossFade("climScLumAnm", 1);
        }
    }

    /// <summary>
    /// Releases the lock and refreshes the energy displays.
    /// </summary>
    public void animEnd()
    {
        animEnCours = false;
        ActionsF.commandes.affEnergie();
        ActionsF.energieStat.majEnergieAff();
    }
}
