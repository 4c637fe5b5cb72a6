/*
 * Runs one numbered UI cell. It sends its number to the shared transition object to request
 * virtualisation, and shows its state by tinting its Image with a shared colour and playing or
 * resting its Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransfCase : MonoBehaviour {

	public Text txtC;

	public int num;


	void Start () {
		txtC = txtC.GetComponent<Text> ();
	}

	public void caseNumberVirt()
	{
		ActionsF.transition.casevirt (num, true);
	}
	
	public void illumineOff()
	{
		GetComponent<Image> ().color = GameScene.colorParameters.btnTransBase;
		// The idle state at normalized time 1 rests on its last frame; only illumineTransf plays
		// an animation from the start.
		GetComponent<Animator> ().Play ("transfCaseAnmIdle", -1, 1f);
	}
	public void illumineTransf()
	{
		GetComponent<Image> ().color = GameScene.colorParameters.btnTransTransf;
		GetComponent<Animator> ().Play ("transfCaseAnm");
	}
	public void illumineScann()
	{
		GetComponent<Image> ().color = GameScene.colorParameters.btnTransScann;
		GetComponent<Animator> ().Play ("transfCaseAnmIdle", -1, 1f);
	}
	public void illumineVirt()
	{
		// Same colour as illumineTransf but, unlike it, stays idle.
		GetComponent<Image> ().color = GameScene.colorParameters.btnTransTransf;
		GetComponent<Animator> ().Play ("transfCaseAnmIdle", -1, 1f);
	}

	public void animBlocage(bool onOff = false)
	{

	}
}
