using UnityEngine;

// This class is currently unused.
public class DrapeauBtn : MonoBehaviour {
	
}
