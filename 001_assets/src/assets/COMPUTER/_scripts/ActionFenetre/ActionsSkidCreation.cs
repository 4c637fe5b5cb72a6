/*
 * Window action that, on initialisation, grabs the FSkidCreationPrefab component from its window
 * content and checks energy against the overvehicule maintien cost.
 */
using UnityEngine;

public class ActionsSkidCreation : ActionsF
{
	public FSkidCreationPrefab graph;

	public ActionsSkidCreation(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
	{
	}

	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		// Unity's GetComponent yields null when the window object lacks FSkidCreationPrefab,
		// leaving graph null.
		graph = fenetreGameObject.GetComponent<FSkidCreationPrefab>();
	}

	public override bool askForEnergie()
	{
		return Camps.jeremie.energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.overvehicule.maintien);
	}
}
