/*
 * Switches a canvas Animator between its fill and reverse-fill states, either animated or snapped
 * straight to the end.
 */
using UnityEngine;

public class Toile : MonoBehaviour {


	public Animator anim;

	public void Raz(bool withAnim = true)
	{
		if(withAnim)
			anim.Play ("fillToileReverse");
		else
			anim.Play ("fillToileReverse", -1, 1f);
	}

	public void Complete (bool withAnim = true)
	{
		if(withAnim)
			anim.Play ("fillToile");
		else
			anim.Play ("fillToile", -1, 1f);
	}
}
