/*
 * On each left click, casts a ray from this object's camera. When the hit carries a forwarder that
 * can forward, the hit's texture coordinate becomes a screen point of the forwarder's camera and
 * the cast repeats from there. The first hit that can't forward gets OnMouseDown.
 */
using UnityEngine;

public class CamTrick : MonoBehaviour {

	
	public Camera cam;

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			RecursiveRaycast(GetComponent<Camera>(),Input.mousePosition);

		}



	}

  void RecursiveRaycast(Camera cam, Vector3 mousePosition)
  {
    Ray ray = cam.ScreenPointToRay(mousePosition);
    RaycastHit hit = new RaycastHit();

    if (Physics.Raycast(ray, out hit))
    {
	    RaycastForwarder remote = hit.collider.GetComponent<RaycastForwarder>();
	    if (remote && remote.CanForward())
	    {
	      // The UV is read as a viewport point, so UV (0.5, 0.5) maps to the center of the remote
	      // camera's screen.
	      Vector3 newMousePosition = remote.GetCamera().ViewportToScreenPoint(new Vector3(hit.textureCoord.x, hit.textureCoord.y, 0));
	      RecursiveRaycast(remote.GetCamera(), newMousePosition);
	    }
	    else
	    {
	      Debug.Log("hit" + hit);
	      // RequireReceiver logs an error when no OnMouseDown handler exists.
	      hit.transform.SendMessage("OnMouseDown", SendMessageOptions.RequireReceiver);
	    }
    }
  }

}
