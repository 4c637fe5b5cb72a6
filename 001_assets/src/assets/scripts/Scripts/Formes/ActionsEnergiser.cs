/*
 * Declares a subclass of ActionsF that adds no members of its own and forwards its constructor
 * arguments unchanged to the base.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionsEnergiser : ActionsF
{
	/// <summary>
	/// Every parameter has a default, so this class can be constructed with no arguments.
	/// </summary>
	public ActionsEnergiser(
	string REFfcp = "",
	float crdX = 0, float crdY = 0,
	string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false,
	int sizeX = 0, int sizeY = 0)
	: base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY){}
}
