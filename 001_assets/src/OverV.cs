/*
 * Drives the ContinousRotation state. Stop rewinds it and freezes it at speed 0, StartRotation
 * rewinds it and resumes, and NoRewind resumes without resetting the clip time.
 */
using UnityEngine;

public class OverV : MonoBehaviour
{
    public Animator RotatorContainer;
    public GameObject OverVModel;

    public void StopRotation()
    {
        RotatorContainer.Play("ContinousRotation", -1, 0f);
        RotatorContainer.speed = 0f;
    }
    public void StartRotationNoRewind()
    {
        RotatorContainer.Play("ContinousRotation");
        RotatorContainer.speed = 1f;
    }
    public void StartRotation()
    {
        RotatorContainer.Play("ContinousRotation", -1, 0f);
        RotatorContainer.speed = 1f;
    }
    public void EndAnimScan()
    {
    }
}
