/*
 * Runs the Aelita materialisation window as a two-stage test. Opening rewinds and freezes both
 * animators and clears the seven small squares. lancer starts the block animation, finAnimModele
 * then starts the main one, and terminer picks success or failure from Aelita's state and her
 * guide's tower. Closing resets the CD reader's program.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsMatAelita : ActionsF
{
	public FMatAelitaPrefab graph;

    /// <summary>
    /// Set by terminer and cleared again on initialisation.
    /// </summary>
    public bool terminerCheckMission = false;

    public ActionsMatAelita(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
	{
	}

	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		graph = fenetreGameObject.GetComponent<FMatAelitaPrefab>();
		terminerCheckMission = false;

		// Speed 0 keeps both animators paused until lancer or finAnimModele sets their speed to 1.
		graph.blocModele.speed = 0f;
		graph.MainAnim.speed = 0f;
	}

	public override void onOpenStarted()
	{
		//initialisation des animations a l'ouverture
		graph.blocModele.Play("matAelitaBlocAnm", -1, 0f);
		graph.blocModele.speed = 0f;

		graph.MainAnim.Play("matAelitaAnm", -1, 0f);
		graph.MainAnim.speed = 0f;

        //Remise a zero des mini sept carreaux qui ont pu être allumés
        graph.carreauxSept.Raz(false);
    }

	public override void onCloseStarted()
	{
		ActionsF.lecteurCD.switchprogramme(ProgramsTypes.nothing);
	}

	public override void onCloseFinished()
	{
		if (ActionsF.lecteurCD.programSelected == ProgramsTypes.mataelita)
			ActionsF.lecteurCD.switchprogramme(ProgramsTypes.nothing);
	}

	public void playSonPasse()
	{
	}

	public void playSonMiniPasse()
	{
	}

	public void lancer()
	{
		// States 0 and 3 refuse the test with a message; any other state continues.
		if (etat == 0u || etat == 3u)
		{
			MSG.aff("devImpoAelita");
			return;
		}

		// Speed 1 marks a test already under way. Initialisation and opening leave it at 0, so a
		// repeated call only shows a message.
		if (graph.blocModele.speed != 1f)
		{
			graph.blocModele.speed = 1f;
			graph.blocModele.Play("matAelitaBlocAnm", -1, 0f);
			ActionsF.matAelita.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonMaterAelitaTest);
		}
		else MSG.aff("testDejaCommencer");
	}

	public void finAnimModele()
	{
		graph.MainAnim.Play("matAelitaAnm", -1, 0f);
		graph.MainAnim.speed = 1f;
	}

	public void terminer()
	{
		terminerCheckMission = true;

		// Fails when Aelita is not virtualised, her ADN state is 3, or her guide is not in a
		// tower.
		if (!VarG.aelita.isVirt() || VarG.aelita.get_ADN_state() == 3 || !VarG.aelita.getGuide().INtour)        
        {
			graph.IconResult.sprite = GameScene.bigIconRedAnomaly;
			audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonMaterAelitaEchec);
		}
		else if (!Tour.getByID(VarG.aelita.getGuide().id_UNIV_tourEntrable).passage)
		{
            graph.IconResult.sprite = GameScene.bigIconRedAnomaly;
            audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonMaterAelitaEchec);
		}
		else
		{
            graph.IconResult.sprite = GameScene.bigIconGreenPlus;
            audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonMaterAelitaReussite);
			// Only this branch starts devirtualisation, both through the transition and on Aelita
			// herself.
			ActionsF.transition.commencer_devirt();
			VarG.aelita.setInDevirt(false, true, false ,false);
		}
	}
}
