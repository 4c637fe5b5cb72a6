/*
 * Gives Animator animation events named targets. Each public method, fired from a keyframe, either
 * forwards to a static subsystem reached through ActionsF (transition, virtual map locator,
 * superscan, material view) or GameScene.filtreTransition, or switches off its own GameObject or
 * Animator. The class holds no state of its own, so the order of calls is set by where the events
 * sit on the clips.
 */
using UnityEngine;

public class AnimationEvents : MonoBehaviour {

    public void callVirtIllumination()
    {
        ActionsF.transition.callVirtIllumination();
    }

    public void endAnimVirt()
    {
        ActionsF.transition.endAnimVirt();
    }

    public void endAnimDevirt()
    {
        ActionsF.transition.endAnimDevirt();
    }

	public void endChangeSector()
	{
		ActionsF.transition.endChangeSector();
	}

	public void endStartSector()
	{
		ActionsF.transition.endStartSector();
	}

	public void changeSectorByAnim()
	{
		ActionsF.transition.changeSectorByAnim();
	}

    /// <summary>
    /// The int parameter set on the event is passed unchanged to choose which square completes.
    /// </summary>
    public void transitionCompleteCarreau(int index)
    {
        ActionsF.transition.graph.virtFond.carreauxSept.CompleteCarreau(index);
    }

    public void locEnded()
    {
        ActionsF.carteVirtuelle.graph.rawLocator.locEnded();
    }

    public void activeFalse()
    {
        gameObject.SetActive(false);
    }
    public void setAnimatorOFF()
    {
        // Expects an Animator on this same GameObject; disabling it freezes the clip at its
        // current pose.
        GetComponent<Animator>().enabled = false;
    }

	public void locChangeSectorSigle(string a)
	{
		ActionsF.carteVirtuelle.graph.rawLocator.locChangeSectorSigle(a);
	}


    public void superscanFin()
    {
        Debug.Log("SUPERSCAN - FIN ANIM");
        ActionsF.superscan.scannFin();
    }

    public void superscanRechercheSon()
    {
        ActionsF.superscan.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonSuperscanRecherche);
    }

    public void superscanFoundSon()
    {
        // When IDUniv_tour_aff is -1 the found sound is skipped, so it plays only for any other
        // value.
        if (ActionsF.superscan.IDUniv_tour_aff != -1)
        {
            ActionsF.superscan.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonSuperscanFound);
        }
    }

	public void superscanEndSwitch()
	{
		ActionsF.superscan.endSwitch();
	}

	public void superscanBlipRegulier()
	{
		ActionsF.superscan.graph.Tour3D.blipRegulier();
	}

    public void finAnimModele()
    {
        ActionsF.matAelita.finAnimModele();
    }

    public void matAelitaCompleteCarreau(int index)
    {
        ActionsF.matAelita.graph.carreauxSept.CompleteCarreau(index);
    }

    public void matAelitaRazCarreau(int index)
    {
        ActionsF.matAelita.graph.carreauxSept.RazCarreau(index);
    }

    public void anmEndGameEnd()
    {
        GameScene.filtreTransition.endXana(TransitionType.gameToResultGameOver);
    }
    //FIN MAT AELITA

}
