/*
 * Each frame, turns this object toward the strategic camera when lookAtCamera is set, and draws
 * its optional LineRenderer from this object to linkedPoint.
 */
using UnityEngine;

public class MiniCarte : MonoBehaviour {
    public LineRenderer line;
    public GameObject linkedPoint;
    private Camera cameraLink;
    public bool lookAtCamera = true;

	// Use this for initialization
	void Start () 
    {
        // The camera is looked up once, by name. If no object with that name exists, GetComponent
        // is called on null and Start throws.
        cameraLink = GameObject.Find("RTCam_Strategic").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (lookAtCamera == true)
        {
            this.transform.LookAt(cameraLink.transform);
        }

        // Only line is checked here, so linkedPoint must be set whenever the line is enabled.
        if (line && line.enabled == true)
        {
            line.SetPosition(0, transform.position);
            line.SetPosition(1, linkedPoint.transform.position);
        }
	}
}
