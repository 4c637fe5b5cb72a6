/*
 * Runs the code console as a scripted front end for three setups chosen by configConsole: rvlp,
 * inhib and lyoko. configurer accepts a setup only while none is active and opens the window.
 * startingCodeIntro and part2 to part5 each append text to textToAdd, move the matching window's
 * etape forward and call graph.startCR to display it. The rvlp path ends in part3 by opening the
 * rvlp window; inhib ends in part5 by unlocking everything; lyoko goes no further than etape 2.
 * Closing stops a started procedure, resets its etape and clears configConsole.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ActionsConsoleCode : ActionsF {
	public FConsoleCodePrefab graph;
	/// <summary>
	/// Stays ConfigConsoleType.nothing until configurer sets it, and onCloseFinished restores it to
	/// nothing.
	/// </summary>
	public ConfigConsoleType configConsole;

	/// <summary>
	/// This is the running console text; each step appends to it and then calls graph.startCR.
	/// </summary>
	public string textToAdd;
	public List <ActionsF> etapes = new List <ActionsF>();

	public ActionsConsoleCode(
		string REFfcp = "",
		float crdX = 0, float crdY = 0,
		string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false,
		int sizeX = 0, int sizeY = 0)
		: base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {}

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent <FConsoleCodePrefab>();

		etapes.AddMany <ActionsF> (new ActionsF [] {
			rvlp,
			inhibiteurs
		});
	}

	public void configurer (ConfigConsoleType nouvelleConfig = ConfigConsoleType.nothing) {
		// A second setup is refused while one is active, and the refusal also runs the
		// "configConsoleCodeImpo" anomaly.
		if (configConsole == ConfigConsoleType.nothing) {
			configConsole = nouvelleConfig;
			ouvrir();
		} else {
			MSG.aff ("configImpossible");
			ActionsAnomalie.executionMultiple ("configConsoleCodeImpo");
		}
	}

	public override void onOpenStarted () {
		// The clip plays from frame 0 with speed 0, so it holds the first frame until
		// onOpenFinished sets the speed to 1.
		graph.mainAnm.Play ("ConsoleCodeAnm", -1, 0);
		graph.mainAnm.speed = 0;

		// Assignment rather than append, so every opening starts again from this text.
		textToAdd = "initConsoleCode********************************************CONSOLE CODE INITIALIZATION. Activating main protocols Alpha 9 - Beta 6 - Gamma 7 // access.************.main system online and ready*********all system enabled********.******************************";
	}

	public void startingCodeIntro () {
		Debug.Log ("startingCodeIntro()");

		// rvlp and inhib each start their procedure here as well as adding text; the lyoko branch
		// only adds text.
		if (configConsole == ConfigConsoleType.rvlp) {
			textToAdd += "*************************************loadfile**************************************.parameters :.FIXNUM = 9 # TRY CATCH QUANTUM FILES.BRAINWASH = 5000 x km activity # start brainwash tests.#savec memory user.start memory saving 3 # lyoko-warriors fixing on lyoko.start memory saving 1 # aelita materialization code.void connu (trytest)[.if self.activity < 15.try fix().else if self.activity = 100.continue().end.].#**************************************.*************************.*******.#only before timeline activity.************";
			textToAdd += "Chemical Memory Saving Configuration enabled";
			GameScene.gProcedures.rvlp.initialiser ();
		} else if (configConsole == ConfigConsoleType.inhib) {
			textToAdd += "*********************************inhibitors_system**********************************.parameters :.FIXNUM = 2 # TRY CATCH QUANTUM FILES.INHIBITORS = 1000 # start crack inhib.7.towers.lyoko.# crack 895 - parse all data blocks # fix lyokosystem towers.start memory saving 1 # tower code.void connu (trytest)[.if self.activity < 22.try fix().else if self.activity = 100.continue().end.].#*************************************************************************************************************************.                    #use Aelita K-Keys.#*************************************************************************************************************************.parameters :.FIXNUM = 2 # TRY CATCH QUANTUM FILES.INHIBITORS = 1000 # start crack inhib.7.towers.lyoko.# crack 895 - parse all data blocks # fix lyokosystem towers.start tower access 1 # tower codes";
			textToAdd += "towers Inhibitors config :";
			textToAdd += "_____________sector ? :.";
			GameScene.gProcedures.inhibiteurs_crack.initialiser();
		} else if (configConsole == ConfigConsoleType.lyoko) {
			textToAdd += "***********************************lyokocreation_system****************************************.parameters :.FIXNUM = 2 # TRY CATCH QUANTUM FILES.INHIBITORS = 1000 # start crack inhib.7.towers.lyoko.# crack 895 - parse all data blocks # fix lyokosystem towers.start memory saving 1 # tower code.void connu (trytest)[.if self.activity < 22.try fix().else if self.activity = 100.continue().end.].#*************************************************************************************************************************.                    #use Aelita K-Keys.#*************************************************************************************************************************.parameters :.FIXNUM = 2 # TRY CATCH QUANTUM FILES.INHIBITORS = 1000 # start crack inhib.7.towers.lyoko.# crack 895 - parse all data blocks # fix lyokosystem towers.start tower access 1 # tower codes";

			textToAdd += "lyoko creation config :";
			textToAdd += "_____________sector ? :.";
		}

		// etape 1 marks the step as started; onCloseStarted checks etape >= 1 before stopping
		// anything.
		if (configConsole == ConfigConsoleType.rvlp) {
			rvlp.etape = 1;
		} else if (configConsole == ConfigConsoleType.inhib) {
			inhibiteurs.etape = 1;
		} else if (configConsole == ConfigConsoleType.lyoko) {
			creationLyoko.etape = 1;
		}

		graph.startCR ();
	}

	public override void onOpenFinished () {
		graph.mainAnm.speed = 1;
		audioSourceFenetre.PlayOneShot (BanqueSonore.Instance.sonConsoleCodeInit);
	}

	public override void onCloseStarted () {
		// Only the active setup's branch runs, and only once its step has started, so a console
		// closed before startingCodeIntro stops nothing.
		if (configConsole == ConfigConsoleType.rvlp && rvlp.etape >= 1) {
			GameScene.gProcedures.rvlp.stopper ();
			rvlp.etape = 0;
		} else if (configConsole == ConfigConsoleType.inhib && inhibiteurs.etape >= 1) {
			GameScene.gProcedures.inhibiteurs_crack.stopper ();
			inhibiteurs.etape = 0;
		} else if (configConsole == ConfigConsoleType.lyoko && creationLyoko.etape >= 1) {
			creationLyoko.etape = 0;
		}
	}

	public override void onCloseFinished () {
		graph.stopCR ();
		// This clears the setup through the static ActionsF.consoleCode reference.
		ActionsF.consoleCode.configConsole = ConfigConsoleType.nothing;
	}

	public void part2 () {
		if (configConsole == ConfigConsoleType.rvlp) {
			textToAdd += "..************************************************loadfile*****************************************************._parameters : Time Configure - Seconds.FIXNUM = 00 # TRY CATCH QUANTUM FILES.BRAINWASH = 5000 x km activity # start brainwash tests.#savec memory user.start memory saving 3 # lyoko-warriors fixing on lyoko.start memory saving 1 # aelita materialization code.void connu (trytest)[.if self.activity < 15.try fix().else if self.activity = 100.continue().end.]..#**********************************************************************************************************************.  SET TIME - SECONDS (MINIMUM : 5 , MAXIMUM 99)";
			textToAdd += ".start memory saving 1.loading new sequence code";
			rvlp.etape = 2;
		} else if (configConsole == ConfigConsoleType.inhib) {
			textToAdd += "********************************************inhibitors_recode****************************************************.parameters :.FIXNUM = 2 # TRY CATCH QUANTUM FILES.INHIBITORS = 1000 # start crack inhib.7.towers.lyoko.# crack 895 - parse all data blocks # fix lyokosystem towers.start memory saving 1 # tower code.void connu (trytest)[.if self.activity < 22.try fix().else if self.activity = 100.continue().end.].#*************************************************************************************************************************.                    #use Aelita K-Keys.#*************************************************************************************************************************.parameters :.FIXNUM = 2 # TRY CATCH QUANTUM FILES.INHIBITORS = 1000 # start crack inhib.7.towers.lyoko.# crack 895 - parse all data blocks # fix lyokosystem towers.start memory saving 1 # tower codes < 22..";
			// The text shows the sector stored in inhibiteurs.tour_secteur.
			textToAdd += "Tower localization - sector : " + inhibiteurs.tour_secteur;
			textToAdd += "____________tower_id_sector ? :.";
			inhibiteurs.etape = 2;
		} else if (configConsole == ConfigConsoleType.lyoko) {
			textToAdd += ".************************************************loadfile********************************************************._parameters :.FIXNUM = 0 to 99 # TRY CATCH QUANTUM FILES.BRAINWASH = 5000 x km activity # start brainwash tests.#savec memory user.start memory saving data 3 # lyoko-warriors fixing on lyoko.start memory saving 1 # aelita materialization code.void connu (trytest)[.if self.activity < 15.try fix().else if self.activity = 100.continue().end.]..#**********************************************************************************************************************.                    #only before timeline activity.#********************************************************************************************************************.parameters :.FIXNUM = 9 # TRY CATCH QUANTUM FILES.BRAINWASH = 5000 x km activity # start brainwash tests.#savec memory user.start memory saving 3 # lyoko-warriors fixing on lyoko";
			textToAdd += "____________creation lyoko procedure...enabled";
			creationLyoko.etape = 2;
		}
		graph.startCR ();
	}

	public void part3() {
		if (configConsole == ConfigConsoleType.rvlp) {
			textToAdd += ".********************************************ending*************************************************.config OK. Ending Procedure.Opening New Window.____Done";
			// The rvlp window opens and takes the seconds chosen in its prefab before its
			// procedure is ended.
			rvlp.ouvrir();
			rvlp.gestionRetour (false, rvlp.graph.secondes);
			rvlp.etape = 3;
			GameScene.gProcedures.rvlp.terminer ();
			// etape is 3 when fermer runs, so onCloseStarted also calls the rvlp procedure's
			// stopper and resets etape to 0.
			graph.mainAnm.Play ("ConsoleCodeAnm", -1, 0); fermer ();
		} else if (configConsole == ConfigConsoleType.inhib) {
			// Adding 1 turns the zero-based tower ID into the displayed number, so ID 0 shows as
			// 1.
			textToAdd += "Tower localization - ID TOWER sector : " + (inhibiteurs.tour_ID_de_secteur + 1);

			// If the inhibitor window is not already in animzoom2 it is executed; otherwise
			// toutBloquer is called on it.
			if (inhibiteurs.etat != Etat.animzoom2) {
				inhibiteurs.execution (true);
			} else {
				inhibiteurs.toutBloquer ();
			}

			inhibiteurs.etape = 3;
		}
		// startCR runs for every setup, even when this step added no text.
		graph.startCR ();
	}
	public void part4 () {
		if (configConsole == ConfigConsoleType.inhib) {
			textToAdd += "__INHIBITORS KEY DEACTIVATION";
			inhibiteurs.etape = 4;
		}
		graph.startCR ();
	}
	public void part5 () {
		if (configConsole == ConfigConsoleType.inhib) {
			textToAdd += "__*****END OF THE INHIBITORS DEACTIVATION PROCEDURE*****";
			// etape is set to 0 before fermer, so onCloseStarted does not call stopper on a
			// procedure that has already ended.
			GameScene.gProcedures.inhibiteurs_crack.terminer ();
			inhibiteurs.etape = 0;
			fermer ();
			// Both unlock parts run after the console closes, part1 first.
			inhibiteurs.toutDebloquer_part1 ();
			inhibiteurs.toutDebloquer_part2 ();
		}
		graph.startCR ();
	}

	public void MSGchanger () {
		// The rvlp seconds are appended followed by ":00", so 12 seconds shows as "12:00".
		textToAdd += ".. modification - new seconds..************** actual time destination : " + ActionsF.rvlp.graph.secondes + ":00 : **************";
		graph.startCR ();
	}
}
