/*
 * Fills the help window's page images with the sprites of the current language each time it opens.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// CEUX-CI SONT DANS: "GameScene"/"Fen_help"/"FenetreContent"/"SwitcherSinplifier"/"ContenuElements"
/// </summary>
public class ActionsHelp : ActionsF {
	public FHelpPrefab graph;
	public bool init;
	public int pageActuelle = 1;

    public ActionsHelp (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FHelpPrefab>();
	}

	public override void onOpenStarted () {
		int numeroPage = 0;
		// Pages count from 1 in list order, so with language fr the third image gets help_fr-3;
		// with no match the image keeps its sprite, with several the last wins.
		foreach (Image img in graph.pages) {
			numeroPage++;
			foreach (Sprite spr in graph.spritePages) {
				if (spr.name == ("help_" + VarG.langage + "-" + numeroPage)) {
					img.sprite = spr;
				}
			}
		}
	}

	public override void onOpenFinished () {
	}
}
