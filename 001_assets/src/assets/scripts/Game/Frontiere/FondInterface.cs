/*
 * On wake, sets the attached Image's color to the inspector-set alphaZero value.
 */
using UnityEngine;
using UnityEngine.UI;

public class FondInterface : MonoBehaviour
{
	void Awake()
	{
		GetComponent<Image>().color = alphaZero;
	}

	public GameObject barres;
	public Color32 alphaZero;
}
