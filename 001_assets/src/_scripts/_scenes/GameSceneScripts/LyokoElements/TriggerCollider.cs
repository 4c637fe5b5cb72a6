/*
 * Forwards each raycast mouse callback unchanged to linkedLyokoElement. The methods are virtual,
 * so subclasses can replace the forwarding. linkedLyokoElement must be assigned before any
 * callback arrives.
 */
using UnityEngine;

public class TriggerCollider : MonoBehaviour {
	#region properties
	public LyokoElement linkedLyokoElement;
	#endregion
	#region callbacks
	public virtual void OnMouseDownRaycast(){
		linkedLyokoElement.OnMouseDownRaycast ();
	}
	public virtual void OnMouseUpRaycast() {
		linkedLyokoElement.OnMouseUpRaycast ();
	}

	public virtual void OnMouseOverRaycast() {
		linkedLyokoElement.OnMouseOverRaycast ();
	}

	public virtual void OnMouseExitRaycast() {
		linkedLyokoElement.OnMouseExitRaycast ();
	}
	#endregion
}
