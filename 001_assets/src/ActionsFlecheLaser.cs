/*
 * Handles the laser-arrow window. execution opens it only while Odd is virtualized, and only on
 * the first request that the appel_1_fois_par_virt flag lets through. giveAP raises Odd's guide AP
 * up to a cap of 8 and refreshes the displays that depend on it.
 */
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// CEUX-CI SONT DANS: "GameScene"/"Fen_flecheLaser"/"FenetreContent"/"SwitcherSinplifier"/"ContenuElements"
/// </summary>
public class ActionsFlecheLaser : ActionsF {
	public FFlechelaserPrefab graph;
	public int avancement;
	/// <summary>
	/// Set to true by the first successful execution; while it stays true, later requests only show
	/// the one-recharge message.
	/// </summary>
	public bool appel_1_fois_par_virt;
	public ActionsFlecheLaser (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FFlechelaserPrefab>();
	}

	public override void onOpenStarted () {
	}

	public override void onOpenFinished () {
	}



	public override void onCloseStarted () {
	}

	public void giveAP () {
		if (VarG.odd.isVirt()) {
			// Cap of 8: with AP at 7 it becomes 8 and the audio number and com card refresh; at 8
			// nothing changes.
			if (VarG.odd.getGuide().AP < 8) {
				VarG.odd.getGuide().AP++;
				VarG.odd.getGuide().maj_NumeroCAudio();
				if (VarG.odd.getGuide().hasComCarte()) {
					ActionsComCarte.getByID(VarG.odd.getGuide().numero_Ca).MAJ_caracsCarte();
				}
			}
		}
	}

	public override void execution (bool withErrorMessage = true) {
        if (etat == Etat.ferme) {
			if (VarG.odd.isVirt()) {
				if (!appel_1_fois_par_virt) {
                    appel_1_fois_par_virt = true;
					ActionsF.flecheLaser.ouvrir();
				} else {
					MSG.aff("uneSeuleRechargeFleches");
				}
			} else {
				MSG.aff2("Odd " + MSG.getWord("pasVirt"));
			}
		} else {
			MSG.affDEJAouvert(MSG.getWord("flecheLaserNOM"));
		}
	}

	public void suiteAnim () {
	}

	public void startMove () {
	}
}
