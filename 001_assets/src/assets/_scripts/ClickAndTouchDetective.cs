/*
 * Polls mouse button 0 each frame and keeps the press, release and hold flags with the cursor
 * position. It also counts rapid repeated presses, and while the button is held it casts a ray
 * from this camera and stores what it hits. WasObjectTouched and IsTouchingObject compare that
 * stored hit with a given object.
 */
using UnityEngine;

public class ClickAndTouchDetective : MonoBehaviour {
	#region properties
	private static ClickAndTouchDetective _Instance;

	private RaycastHit _RayHitInfo;
	private float _ClickChainTimer = 0f;
	private float _ClickChainTimeLimit = 0.3f;
	private int _layerMask;
	private Camera _cam;
	private Ray ray;
	#endregion

	#region initialization
	void Awake() {
		_cam = GetComponent<Camera>();
	}

	public static ClickAndTouchDetective Instance{
		get{
			// Reuses any instance already in the scene, otherwise adds one to the main camera's
			// object, where Awake then reads that object's Camera.
			if(!_Instance){
			_Instance =(ClickAndTouchDetective) FindObjectOfType(typeof(ClickAndTouchDetective));
			if(!_Instance){
			_Instance = Camera.main.gameObject.AddComponent<ClickAndTouchDetective>();
			}
			}
		return _Instance;
		}
	}
	#endregion

	#region boolean getters
	public bool HasResult {
		get; 
		private set;
	}

	public bool ClickOrTouchStarted {
		get; 
		private set;
	}
	
	public bool ClickOrTouchEnded {
		get; 
		private set;
	}
	
	public bool ClickOrTouchActive {
		get; 
		private set;
	}
	#endregion getters and setters

	public RaycastHit RayHitInfo{
		get{ return _RayHitInfo;}
	}
	public int ClickChainCount{
		get;
		private set;
	}
	public Vector2 ScreenCoords{
		get;
		private set;
	}
	#region callbacks
	void Update() {
		_CheckForInput();

		if(ClickOrTouchActive) {
			Debug.Log(ScreenCoords+"   aspect: "+_cam.aspect);
			ray = _cam.ScreenPointToRay(ScreenCoords);
			// The mask excludes the Shadow layer and layer 2, Unity's built-in Ignore Raycast
			// layer.
			HasResult = Physics.Raycast(ray, out _RayHitInfo, Mathf.Infinity, ~((1<<LayerMask.NameToLayer("Shadow"))|(1 << 2)));
		}
		if(HasResult) {
			Debug.DrawLine(transform.position, _RayHitInfo.point, Color.yellow);
		}
		else {
			Debug.DrawRay(transform.position, ray.direction*1000f, Color.yellow);
		}
	}
	#endregion

	#region public api
	/// <summary>
	/// layer is passed as a bit mask, so pass 1 &lt;&lt; 8 to test layer 8.
	/// </summary>
	public bool CheckSpecificLayer(int layer, out RaycastHit hitResult) {
		return Physics.Raycast(_cam.ScreenPointToRay(ScreenCoords), out hitResult, Mathf.Infinity, layer);
	}
	#endregion
	#region implementation
	void _CheckForInput() {
		HasResult = false;
		ClickOrTouchStarted = Input.GetMouseButtonDown(0);
		ClickOrTouchEnded = Input.GetMouseButtonUp(0);
		ClickOrTouchActive = Input.GetMouseButton(0);
		ScreenCoords = Input.mousePosition;
		_ClickChainTimer += Time.deltaTime;

		if(ClickOrTouchStarted) {
			// Presses at 0.0 s and 0.2 s give a count of 2, since 0.2 is within 0.3. A press at
			// 0.6 s sees 0.4 s elapsed and restarts the count at 1.
			if(_ClickChainTimer > _ClickChainTimeLimit) {
				ClickChainCount = 1;
			} else {
				ClickChainCount ++;
			}
			_ClickChainTimer = 0f;
		}
	}
	#endregion
	#region helpers
	public bool WasObjectTouched(GameObject obj) {
		if(!HasResult) {
			return false;
		}
		return RayHitInfo.collider.gameObject == obj && ClickOrTouchStarted;
	}
	public bool IsTouchingObject(GameObject obj) {
		if(!HasResult) {
			return false;
		}
		return RayHitInfo.collider.gameObject == obj && ClickOrTouchActive;
	}
	#endregion
}
