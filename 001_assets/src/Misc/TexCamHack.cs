/*
 * Each frame, casts a mouse ray from camMain; on a hit, casts a second ray from camTexture through
 * the hit's texture coordinate as a viewport point and deactivates what it hits.
 */
using UnityEngine;

public class TexCamHack : MonoBehaviour {

	public Camera camMain;
	public Camera camTexture;

	// Update is called once per frame
	void Update () {
		RaycastHit hit = new RaycastHit();

		Ray ray = camMain.ScreenPointToRay(Input.mousePosition);
		Debug.DrawRay(ray.origin, ray.direction * 1000f, Color.grey,1f);

		if (Physics.Raycast(ray, out hit))
		{
			ray = camTexture.ViewportPointToRay(new Vector3(hit.textureCoord.x, hit.textureCoord.y, 0f));
			Debug.DrawRay(ray.origin, ray.direction * 1000f, Color.white, 1f);
			GameObject surface = hit.transform.gameObject;
			// The surface is hidden during the second cast so that ray can't hit it, then
			// reactivated.
			surface.SetActive(false);
			if (Physics.Raycast(ray, out hit))
			{
				Debug.Log("hit " + hit.collider);
				hit.transform.gameObject.SetActive(false);
			}
			surface.SetActive(true);
		}
	}
}
