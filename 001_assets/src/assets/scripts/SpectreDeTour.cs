/*
 * Tower spectre that damages its tower's supercomputer: creerRenforcer pays for it with energy and
 * raises its power, updateTimers adds that power to the damage once per timer period, and majEtat
 * sets that period from the lift lock and the tower takeover. The shared list is rebuilt from the
 * towers by initialisation; raz gives the energy back.
 */
using UnityEngine;
using System.Collections.Generic;

// Spectre terrestre de XANA sorti d'une tour activée : il endommage le supercalculateur de la tour
public class SpectreDeTour
{
	static List<SpectreDeTour> liste = new List<SpectreDeTour> ();

	public int puissance;
	public Supercalculateurs supercalculateurLink;

	Tour tour;
	int etat = 0; // 0 aucun, 1 dangereux, 2 ralenti, 3 bloqué
	int identite;
	/// <summary>
	/// 1000 is only the starting period; majEtat replaces it before the timer starts.
	/// </summary>
	MainTimer T_degats = new MainTimer (1000);
	EnergieNeeder energieProfile = new EnergieNeeder ("spectre");

	public SpectreDeTour (Tour t)
	{
		tour = t;
		supercalculateurLink = t.getSupercalcuteur ();
	}

	public static void initialisation()
	{
		liste.Clear ();
		foreach (Tour t in Tour.liste) {
			liste.Add (t.spectre);
		}
	}

	public static void updateTimers()
	{
		foreach (SpectreDeTour sp in liste) {
			sp.updateTimer ();
		}
	}

	void updateTimer()
	{
		if (etat == 0)
			return;

		// Refreshed every tick so a lock or takeover change applies at once.
		majEtat ();
		if (T_degats.incrementReach ()) {
			// Damage is capped at 100; at 100 the spectre is reset, ending the game first in
			// mission mode.
			supercalculateurLink.seuilDegats += puissance;
			if (supercalculateurLink.seuilDegats >= 100)
				supercalculateurLink.seuilDegats = 100;
			ActionsF.xanaTerrestre.maj (this);
			if (supercalculateurLink.seuilDegats == 100) {
				if (VarG.ModeMission)
					GameScene.gameOver (MSG.getWord ("gameOver_spectre"), true, false);
				raz ();
			}
		}
	}

	// l'ascenseur bloqué arrête le spectre, la reprise de contrôle de la tour le ralentit
	void majEtat()
	{
		// Example: a table value of 4 gives 200 ticks; slowed (etat 2) doubles it to 400.
		int periode = VarG.difficultyTimeSpectreXana [VarG.difficultyLEVEL] * 50;
		if (ActionsF.monteCharge.lockage) {
			etat = 3;
			// Stop zeroes the count, so the period restarts when the lock ends.
			T_degats.Stop ();
		} else {
			if (tour.blipPriseDeControle)
				etat = 2;
			else
				etat = 1;
			T_degats.setSpeed (periode * etat);
			T_degats.Start ();
		}
	}

	public static void majLockAscenseur()
	{
		foreach (SpectreDeTour sp in liste) {
			if (sp.etat != 0) {
				sp.majEtat ();
				ActionsF.xanaTerrestre.maj (sp);
			}
		}
	}

	public void creerRenforcer(int campOrigine = 3)
	{
		// Nothing happens if the chosen camp's energy cannot be sent.
		if (Camps.liste [campOrigine].energieMANAGER.sendTo (energieProfile, DepensesEnergetiques.spectreTerrestre.maintien)) {
			if (etat == 0) {
				identite = Random.Range (0, 10);
				puissance = 1;
				majEtat ();
				MSG.aff2 (MSG.getWord ("spectredetect"));
				if (!ActionsF.xanaTerrestre.isOpen ())
					ActionsF.xanaTerrestre.ouvrir ();
			} else {
				puissance++;
			}
			ActionsF.xanaTerrestre.maj (this);
		}
	}

	public string GetNom()
	{
		return MSG.getWord ("identiteSpectre" + identite);
	}

	public string GetEtatNom()
	{
		return MSG.getWord ("etat" + etat + "Spectre");
	}

	public void raz()
	{
		if (etat != 0) {
			etat = 0;
			ActionsF.xanaTerrestre.annuler ();
		}
		puissance = 0;
		T_degats.Stop ();
		energieProfile.rendreEnergie (true, true);
	}
}
