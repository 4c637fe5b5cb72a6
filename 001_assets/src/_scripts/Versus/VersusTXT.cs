/*
 * Animation event handlers that pass control back to the linked CombatScene; the second one also
 * hides this object afterwards.
 */
using UnityEngine;

public class VersusTXT : MonoBehaviour {
	#region properties
	public CombatScene linkedCS;
	public Animator anim;
	#endregion
	
	#region AnimFonctions
	public void endAnim_callSuiteTour(){
		
		linkedCS.tourEtape1 ();
 	}

	public void endAnim_callTour3(){
		linkedCS.tourEtape3 ();
		gameObject.SetActive (false);
	}
	#endregion
}
