/*
 * Binds the Hopper encryption window to its prefab component and clears its animation-ended flag
 * whenever the window finishes closing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// CEUX-CI SONT DANS: "GameScene"/"Fen_hopperEncrypt"/"FenetreContent"/"SwitcherSinplifier"/"ContenuElements"
/// </summary>
public class ActionsHopperEncrypt : ActionsF {
	public FHopperEncryptPrefab graph;
	public bool animEncryptEnded;

    public ActionsHopperEncrypt (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FHopperEncryptPrefab>();
	}

	public override void onOpenFinished () {
	}

	/// <summary>
	/// Resetting here means each new opening starts with animEncryptEnded false.
	/// </summary>
	public override void onCloseFinished () {
		animEncryptEnded = false;
	}

	public void waitToClose () {
	}
}
