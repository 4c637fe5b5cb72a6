using UnityEngine;

//objet qui affiche la vue d'une caméra: un clic dessus est renvoyé à cette caméra
public class RaycastForwarder : MonoBehaviour {

	public Camera cam;

	public bool CanForward() {
		return cam != null && cam.isActiveAndEnabled;
	}

	public Camera GetCamera() {
		return cam;
	}
}
