/*
 * Displays energy statistics. Three blocks list cost entries grouped by their upkeep value, and a
 * fourth lists the needers currently drawing Camps.jeremie energy. Every block's gauges show that
 * camp's energy as a percentage of its initial rate. onOpenStarted rebuilds the cost lists, and
 * majEnergieAff refreshes the gauges and the user list but does nothing while the window is
 * closed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ActionsEnergieStat : ActionsF {
	public FEnergieStatPrefab graph;
	public List <BlocEnergie> listeBlocs = new List<BlocEnergie> ();

	string listeNoms0 = string.Empty; 
	string listeNoms1 = string.Empty;
	string listeNoms2 = string.Empty;
	string listeNoms = string.Empty;

	/// <summary>
	/// Lower bounds in descending order, which give the bands 150 and up, 100 to below 150, and 0
	/// to below 100; negative upkeep lands in no band.
	/// </summary>
	public List <int> separationTAUXenergie = new List <int> ();

	public ActionsEnergieStat(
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
		graph = fenetreGameObject.GetComponent <FEnergieStatPrefab>();
		listeBlocs.Clear ();
		listeBlocs.AddMany <BlocEnergie> (new BlocEnergie [] {
				graph.blocEnergie0,
				graph.blocEnergie1,
				graph.blocEnergie2,
				graph.blocEnergieUse
			});

		separationTAUXenergie.Clear ();
		separationTAUXenergie.AddMany <int> (new int [] {150, 100, 0});

		// Only the three cost blocks are given values here; the use block is left as the prefab
		// sets it.
		listeBlocs [0].initialiser (40, 300);
		listeBlocs [1].initialiser (25, 100);
		listeBlocs [2].initialiser (10, 50);

		listeNoms0 = string.Empty;
		listeNoms1 = string.Empty;
		listeNoms2 = string.Empty;
	}
	
	public override void onOpenStarted () {
		foreach (BlocEnergie BEN in listeBlocs) {
			BEN.jauges.raz ();
		}

		listeNoms0 = string.Empty;
		listeNoms1 = string.Empty;
		listeNoms2 = string.Empty;

		foreach (Depense DEP in Depense.liste) {
			if (DEP.maintien >= separationTAUXenergie [0]) {
				// Insert at index 0 prepends, so each list shows entries in reverse order of
				// Depense.liste.
				listeNoms0 = listeNoms0.Insert (0, DEP.nom + " " + DEP.maintien + "\n");
			}
			if (DEP.maintien >= separationTAUXenergie [1] && DEP.maintien < separationTAUXenergie [0]) {
				listeNoms1 = listeNoms1.Insert (0, DEP.nom + " " + DEP.maintien + "\n");
			}
			if (DEP.maintien >= separationTAUXenergie [2] && DEP.maintien < separationTAUXenergie [1]) {
				listeNoms2 = listeNoms2.Insert (0, DEP.nom + " " + DEP.maintien + "\n");
			}
		}

		listeBlocs [0].nomsLISTEtxt.text = listeNoms0;
		listeBlocs [1].nomsLISTEtxt.text = listeNoms1;
		listeBlocs [2].nomsLISTEtxt.text = listeNoms2;

		foreach (BlocEnergie BEN in listeBlocs) {
			BEN.affEnergieNames (false);
		}

		majEnergieAff ();
	}

	public void majEnergieAff () {
		if (etat != Etat.ferme) {
			// Float division gives the percentage; for example 450 out of an initial 600 gives 75,
			// which is floored and clamped at 0 but not capped at 100.
			float tauxCalcule = 100 * (float)Camps.jeremie.energieMANAGER.tauxACTUEL / (float)Camps.jeremie.tauxEnergieInitial;
			int tauxReel = Mathf.FloorToInt (tauxCalcule);
			if (tauxReel < 0) {
				tauxReel = 0;
			}
			foreach (BlocEnergie BEN in listeBlocs) {
				// Each block subtracts its own decalageBarres, so blocks with different offsets
				// show different parts of the same level.
				BEN.jauges.UpdateJaugesValue (tauxReel - BEN.decalageBarres);
			}

			listeNoms = string.Empty;
			foreach (EnergieNeeder EN in EnergieNeeder.liste) {
				// Only needers whose dominant camp is "jeremie" are listed, and type "climsc" is
				// left out; when climSc.etatclim is set, cooling is instead added as its own bonus
				// line.
				if (EN.getCampDominant_name () == "jeremie" && EN.typeNeeder != "climsc") {
					listeNoms = listeNoms.Insert (0, EN.getName () + "\n");
				}
			}
			if (climSc.etatclim) {
				listeNoms = listeNoms.Insert (0, "refoidissement (bonus)\n");
			}

			graph.blocEnergieUse.nomsLISTEtxt.text = listeNoms;
			foreach (BlocEnergie BEN in listeBlocs) {
				BEN.MAJaffCroixVerif();
			}
		}
	}
}
