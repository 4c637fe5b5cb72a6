/*
 * Runs a window whose opening restarts its animation and takes focus, whose Return key plays the
 * closing animation and calls fermer(), and whose finished close hands focus back to commandes.
 */
using UnityEngine;

public class ActionsCadenas : ActionsF
{
	#region properties
	public FCadenasPrefab graph;
	public bool bloquage;
	#endregion

	#region Class LifeCycle
	public ActionsCadenas(string REFfcp="", float crdX=0.0f, float crdY=0.0f, string Nfenetre="unnamed", bool LYOKOCONNECTneed=false, int sizeX=0, int sizeY=0)
		:base( REFfcp,  crdX,  crdY,  Nfenetre,  LYOKOCONNECTneed, sizeX,  sizeY){}
	#endregion
	#region actions
	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		graph = fenetreGameObject.GetComponent<FCadenasPrefab>();
		bloquage = false;
	}
	
	public override void onOpenStarted()
	{
		// Layer -1 with normalized time 0 restarts the clip from its first frame, even if it
		// already played.
		graph.mainAnm.Play ("cadenasAnm", -1, 0);
		bloquage = true;
		GameScene.switchFocusTo (this);
	}

	public override void onOpenFinished()
	{
		audioSourceFenetre.PlayOneShot( BanqueSonore.Instance.sonFirewall );
	}
	
	public override void onCloseFinished()
	{
		if (lecteurCD.programSelected == ProgramsTypes.firewall) {
			lecteurCD.desactivation ();
		}
		Debug.Log ("closeFinished");
		// bloquage is only set in onOpenStarted. Focus therefore goes back to commandes once per
		// opening, and not on a close that had no matching open.
		if (bloquage) {
			bloquage = false;
			GameScene.switchFocusTo (commandes);
		}
	}
	
	public void updateFromGraph()
	{
		if (Input.GetKeyDown (KeyCode.Return)) {
			graph.mainAnm.Play ("cadenasCloseAnm", -1, 0);
			fermer();
		}
	}
	#endregion
}
