using UnityEngine;

// Element de décor d'un territoire (tag "elementTerritoire"), détruit avec lui.
public class ElementT : MonoBehaviour {

	public void detruire(bool immediat = false) {
		if (immediat) {
			gameObject.SetActive(false);
		}
		Destroy(gameObject);
	}
}
