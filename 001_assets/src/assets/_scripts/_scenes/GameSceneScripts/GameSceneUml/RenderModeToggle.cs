/*
 * Draws an on-screen button that switches between render-texture and normal display. It enables or
 * disables controller and renderPlaneGroup together.
 */
using UnityEngine;

public class RenderModeToggle : BaseObject {
	#region properties
	public RenderBufferControl controller;
	public GameObject renderPlaneGroup;
	#endregion

	#region callbacks
	void OnGUI() {
		string btnLabel = controller.enabled?"Switch to Normal":"Switch to RenderTexture";
		// The button is 200 by 50, placed 25 px from the left and 75 px above the bottom edge.
		if(GUI.Button(new Rect(25, Screen.height-75, 200, 50), btnLabel)) {
			if(controller.enabled) {
				controller.enabled = false;
				renderPlaneGroup.SetActive(false);
			}
			else {
				controller.enabled = true;
				renderPlaneGroup.SetActive(true);
			}
		}
	}
	#endregion
}
