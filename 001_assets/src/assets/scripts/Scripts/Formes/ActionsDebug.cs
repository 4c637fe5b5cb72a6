/*
 * Shows a live debug readout. While the window is in animzoom2, each updateTimers call rebuilds
 * the text from the global transfer, scan, virtualisation, selection, border and lost lists. It
 * also lists the three scanner occupants, the guide names and the current energy of four camps.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionsDebug : ActionsF
{
	public FDebugPrefab graph;
	
	public ActionsDebug(
		string REFfcp = "",
		float crdX = 0, float crdY = 0,
		string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false,
		int sizeX = 0, int sizeY = 0)
		: base(
			REFfcp,
			crdX, crdY,
			Nfenetre, LYOKOCONNECTneed,
			sizeX, sizeY){}

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent <FDebugPrefab>();
	}

	static int currentTime = 0;
	static int oldTime = 0;

	public override void updateTimers () {
		if (etat == Etat.animzoom2) {
			string nomsGuides = string.Empty;
			// Every name is preceded by a space, so two guides "a" and "b" give " a b".
			foreach (LyokoGuide LG in LyokoGuide.liste) {
				nomsGuides = nomsGuides + " " + LG.nom;
			}
			graph.texte.text =
						"\n transfliste: " + getListContent (VarG.transfertliste)
						+ "\n scannésliste: " + getListContent (VarG.scannliste)
						+ "\n scanner1: " + Scanner.liste [0].nomOccupant + " / 2: " + Scanner.liste [1].nomOccupant + " / 3: " + Scanner.liste [2].nomOccupant
						+ "\n virtliste: " + getListContent (VarG.virtliste)
						+ "\n devirtliste: " + getListContent (VarG.devirtliste)
						+ "\n selectionliste:" + getListContent (VarG.selectionliste)
						+ "\n frontiereListe: " + getListContent (VarG.frontiereliste)
						+ "\n perdusListe: " + getListContent (VarG.perdusliste)
						+ "\n listguides: " + nomsGuides
						+ "\n energy: J,X,L,H: " + Camps.jeremie.energieMANAGER.tauxACTUEL + ", " + Camps.xana.energieMANAGER.tauxACTUEL + ", " + Camps.neutre.energieMANAGER.tauxACTUEL + ", " + Camps.hopper.energieMANAGER.tauxACTUEL + "\n";
		}
	}
	/// <summary>
	/// Each entry is followed by one space, so ["a", "b"] gives "a b ".
	/// </summary>
	public string getListContent (List <string> liste) {
		string result = string.Empty;
		foreach (string ID in liste) {
			result = result + ID + " ";
		}
		return result;
	}
}
