/*
 * Holds raw-image and locator references, and PushFrontFromRawCollider forwards to
 * ActionsF.carteVirtuelle.pushFront.
 */
using UnityEngine;
using UnityEngine.UI;

public class FCarteVirtuellePrefab : FContentPrefab {
	public GameObject rawCollider;
	public RawLocator rawLocator;
	public RawImage rawImageVmap, rawImageLocator;
	public AudioSource locateBipsBoucle;

	public void PushFrontFromRawCollider () {
		ActionsF.carteVirtuelle.pushFront();
	}
}
