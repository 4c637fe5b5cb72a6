/*
 * Shows the Jeremie tutorial banner. executerTuto picks a start step for a tutorial not yet marked
 * finished and opens the window, and onOpenStarted shows that step. Each confirm click calls
 * callSuite with fromButton true to advance. currentTuto -1 hides the banner; steps 0 to 3, 10 to
 * 14 and 20 to 23 belong to the commands, vmap and oldCommands tutorials.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// CEUX-CI SONT DANS: "GameScene"/"Fen_journalJeremie"/"FenetreContent"/"SwitcherSinplifier"/"ContenuElements"
/// </summary>
public class ActionsJournalJeremie : ActionsF {
	public FJournalJeremiePrefab graph;
	/// <summary>
	/// -1 means no tutorial step is shown.
	/// </summary>
	public int currentTuto = -1;

	public ActionsJournalJeremie (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FJournalJeremiePrefab>();
		graph.confirmButton.SetActive(false);
		// The 3D head is looked up by name in the scene once and kept hidden until the window
		// opens.
		graph.jeremie3D = GameObject.Find("journalJeremie3D").GetComponent<Jeremie3D>();
		graph.jeremie3D.gameObject.SetActive(false);
	}

	public void callSuite (bool fromButton = false) {
		if (fromButton) {
			currentTuto++;
			// Reaching the last step of a tutorial (3, 14 or 23) saves it as finished as soon as
			// that sentence is shown, before its final confirm.
			if (currentTuto == 3) {
				SavedPreferences.tutoCommandsFinished.currentValue = 1;
				XMLHandler.sauvegarderPreferences();
			}
			if (currentTuto == 14) {
				SavedPreferences.tutoCamMapFinished.currentValue = 1;
				XMLHandler.sauvegarderPreferences();
			}
			if (currentTuto == 23) {
				SavedPreferences.tutoOldCommandsFinished.currentValue = 1;
				XMLHandler.sauvegarderPreferences();
			}
			// The step after the last ends the tutorial, e.g. clicking at step 3 gives 4, which
			// resets to -1 and hides the banner.
			if (currentTuto == 4 || currentTuto == 15 || currentTuto == 24) {
				currentTuto = -1;
			}
		}
		if (currentTuto == -1) {
			graph.bandeau.SetActive(false);
			graph.confirmButton.SetActive(false);
			graph.jeremie3D.head.Play("journalJeremVisagePause");
		} else {
			graph.bandeau.SetActive(true);
			graph.confirmButton.SetActive(true);
			graph.jeremie3D.head.Play("journalJeremVisageAnm");
			switch (currentTuto) {
			case 0:
				graph.texte.text = MSG.getSentence("tutoStart");
				break;
			case 1:
				graph.texte.text = MSG.getSentence("tutoIntroduction0");
				break;
			case 2:
				graph.texte.text = MSG.getSentence("tutoIntroduction1");
				break;
			case 3:
				graph.texte.text = MSG.getSentence("tutoIntroduction2");
				break;
			case 10: 
				graph.texte.text = MSG.getSentence("tutoVmap0");
				break;
			case 11: 
				graph.texte.text = MSG.getSentence("tutoVmap1");
				break;
			case 12: 
				graph.texte.text = MSG.getSentence("tutoVmap2");
				break;
			case 13: 
				graph.texte.text = MSG.getSentence("tutoVmap3");
				break;
			case 14: 
				graph.texte.text = MSG.getSentence("tutoVmap4");
				break;
			case 20: 
				graph.texte.text = MSG.getSentence("tutoOldCommandes0");
				break;
			case 21: 
				graph.texte.text = MSG.getSentence("tutoOldCommandes1");
				break;
			case 22: 
				graph.texte.text = MSG.getSentence("tutoOldCommandes2");
				break;
			case 23: 
				graph.texte.text = MSG.getSentence("tutoOldCommandes3");
				break;
			}
		}
	}

	public void executerTuto (string tutoName) {
		if (tutoName == "commandes") {
			// A tutorial marked finished is not started again; execution(false) opens the window,
			// whose onOpenStarted calls callSuite without advancing so the start step is
			// displayed.
			if (SavedPreferences.tutoCommandsFinished.currentValue == 0) {
				currentTuto = 0;
				execution(false);
			}
		} else if (tutoName == "vmap") {
			if (SavedPreferences.tutoCamMapFinished.currentValue == 0) {
				currentTuto = 10;
				execution(false);
			}
		} else if (tutoName == "oldCommands") {
			if (SavedPreferences.tutoOldCommandsFinished.currentValue == 0) {
				currentTuto = 20;
				execution(false);
			}
		}
	}

	public override void onOpenStarted () {
		graph.jeremie3D.gameObject.SetActive(true);
		callSuite();
	}

    public override void onOpenFinished () {
    }

	public override void onCloseFinished () {
		graph.jeremie3D.gameObject.SetActive(false);
	}

	public void affNomEtapeTransition (string a) {
		pushFront();
	}

	public void affCondition (string a, string b, string c) {
		pushFront();
	}

	public void ouvrirPlanche () {
		graph.planche.SetActive(true);
	}

	public void fermerPlanche () {
		graph.planche.SetActive(false);
	}
}
