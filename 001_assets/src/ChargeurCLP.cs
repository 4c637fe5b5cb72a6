using UnityEngine;
using UnityEngine.UI;

// This class is used to manage the "interactions" between the ChargeurCLPAnm
// and its children graphics.
public class ChargeurCLP : MonoBehaviour {
	
	public Text texte;
	
	public bool stopNums;
	
	private void Start()
	{
		stopNums = false;
	}
	
	public void callFromChargeurAnm(int chargeurState)
	{
		// State 6 freezes the display on a fixed value. Every other state is passed on to
		// GameScene.
		if(chargeurState == 6)
		{
			stopNums = true;
			texte.text = "99,99";
		}
		else
		{
			GameScene.callFromChargeurAnm(chargeurState);
		}
	}
	
	void OnDisable()
	{
		stopNums = false;
	}
	
	void Update()
	{
		if(!stopNums)
		{  
			// Random.Range excludes its int upper bound, so each frame shows 10.00 to 99.98.
			texte.text = (Random.Range(1000, 9999) / 100f).ToString();
		}
	}
}
