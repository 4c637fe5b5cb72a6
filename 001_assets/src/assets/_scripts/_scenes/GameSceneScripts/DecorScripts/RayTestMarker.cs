/*
 * Test marker that cycles its mesh colour red, yellow, green and back each time
 * ClickAndTouchDetective reports it touched.
 */
using UnityEngine;

public class RayTestMarker : BaseObject {
	private int _idx = 0;
	private Material _material;
	private Color[] _colours = new Color[3] {Color.red, Color.yellow, Color.green};
	protected override void CustomStart() {
		base.CustomStart ();
		// Renderer.material returns this object's own material instance, so recolouring it leaves
		// other objects unchanged.
		_material = GetComponent<MeshRenderer>().material;
		_material.color = _colours[_idx];
		Debug.Log(_gameObject.name);
	}

	protected override void CustomUpdate() {
		base.CustomUpdate ();

		if(ClickAndTouchDetective.Instance.WasObjectTouched(_gameObject)) {
			_idx ++;
			// Wraps index 3 back to 0, so the touch after green gives red.
			if(_idx == _colours.Length) {_idx = 0;}
			_material.color = _colours[_idx];
		}
	}
}
