/*
 * Drives a looping rotation on a container Animator and passes the scan animation's end to the
 * shared transition object.
 */
using UnityEngine;

public class TransLG : MonoBehaviour {

	public Animator RotatorContainer;
	public GameObject LGModel;

	public Light pl;

	public void StopRotation()
	{
		// Rewinding to time 0 before setting speed 0 freezes the model at its start pose.
		RotatorContainer.Play("ContinousRotation", -1, 0);
		RotatorContainer.speed = 0;
	}
	public void StartRotationNoRewind()
	{
		// Unlike StartRotation, no time is passed, so the state is not rewound to 0.
		RotatorContainer.Play("ContinousRotation");
		RotatorContainer.speed = 1;
	}
	public void StartRotation()
	{
		RotatorContainer.Play("ContinousRotation", -1, 0);
		RotatorContainer.speed = 1;
	}



	public void EndAnimScan()
	{
		ActionsF.transition.endAnimScan ();
	}
}
