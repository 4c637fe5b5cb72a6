/*
 * Holds an Animator, an Image, a GameObject and a Text; callClosure passes the call on to
 * ActionsF.xanaTerrestre.fermer.
 */
using UnityEngine;

using UnityEngine.UI;

public class FXanaTerrestrePrefab : FContentPrefab
{
	public Animator anim;
	public Image sbcharge;
	public GameObject sbbarre;
	public Text TXT;

	public void callClosure()
	{
		ActionsF.xanaTerrestre.fermer();
	}
}
