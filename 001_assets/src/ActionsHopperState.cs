/*
 * Binds the Hopper state window to its FHopperStatePrefab component during initialisation and
 * overrides no open or close hook.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// CEUX-CI SONT DANS: "GameScene"/"Fen_hopperState"/"FenetreContent"/"SwitcherSinplifier"/"ContenuElements"
/// </summary>
public class ActionsHopperState : ActionsF {
	public FHopperStatePrefab graph;

    public ActionsHopperState (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation(FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FHopperStatePrefab>();
	}
}
