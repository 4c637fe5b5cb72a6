/*
 * Unity component that, on initialisation, asks each listed upper button to refresh its own name.
 */
using System.Collections.Generic;
using UnityEngine;

public class InterfaceBoutonsHaut : MonoBehaviour
{
	public List<UpperButton> buttons = new List<UpperButton>();

	public void initialisation()
	{
		MajNames();
	}

	public void MajNames()
	{
		// Walks the list in order; an empty list makes the refresh do nothing.
		foreach (UpperButton button in buttons)
		{
			button.MajName();
		}
	}
}
