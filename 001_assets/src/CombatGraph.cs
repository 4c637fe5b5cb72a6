using UnityEngine;

// This class is currently unused.
public class CombatGraph : MonoBehaviour {
	
	/// <summary>
	/// Start is empty, so enabling this component does no work.
	/// </summary>
	public void Start()
	{
		
	}
}
