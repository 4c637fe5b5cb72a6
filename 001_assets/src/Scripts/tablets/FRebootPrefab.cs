/*
 * Holds an Animator; callAnmEndReboot passes the call on to ActionsF.reboot.fermer.
 */
using UnityEngine;

public class FRebootPrefab : FContentPrefab
{
	public Animator MainAnm;

	public void callAnmEndReboot ()
	{ 
		ActionsF.reboot.fermer();
	}
}
