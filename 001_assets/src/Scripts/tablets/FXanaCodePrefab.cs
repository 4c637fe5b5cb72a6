/*
 * Keeps the ActionsXanaCode passed to setAction and calls its fermer from callEndAnim, so
 * setAction must run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class FXanaCodePrefab : FContentPrefab
{
	ActionsXanaCode axc;
	public Animator anm;

	public void setAction(ActionsXanaCode action)
	{
		axc = action;
	}

	public void callEndAnim()
	{
		axc.fermer();
	}

}
