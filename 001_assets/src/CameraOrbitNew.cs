/*
 * Makes the attached object orbit a chosen target, turning to face it once whenever the target
 * changes.
 */
using UnityEngine;

// This classes allows to set the camera to orbit around any GameObject.
public class CameraOrbitNew : MonoBehaviour
{
    public GameObject target;
    public GameObject lastTarget;
    public float speedMod = 1.0f;

    private Vector3 point;

    void Start() { }

    void Update()
    {

        if (target != null)
        {

            // The pivot is captured only when the target changes, so if the target moves later the
            // orbit stays around its old position.
            if (lastTarget != target)
            {
                point = target.transform.position;
                transform.LookAt(point);
                lastTarget = target;
            }

            // The axis points straight up, so the orbit is horizontal; the angle is 10 × speedMod
            // degrees per second, for example 20 with speedMod 2.
            transform.RotateAround(point, new Vector3(0f, 0.5f, 0f), 10 * Time.deltaTime * speedMod);

        }



    }

}
