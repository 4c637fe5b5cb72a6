/*
 * Runs XANA's side of the game. updateTimer counts ticks on two MainTimers: one calls
 * verifContinuelle every 1000/(reactivity+1) ticks while LyokoGuide.verifContinuelleON holds, and
 * the other advances the electric grid every 150 ticks. Each turn may answer an active Jérémie
 * tower and may activate a random tower when XANA holds none. Otherwise it defends its tower, sets
 * free monsters on heroes, may release one unique creature or a polymorph clone, may send monsters
 * at the core and may build an Earth spectre. Activations usually wait behind the XANA code
 * window, and tourEnAttente carries the tower to checkAfterXanaClose.
 */
using UnityEngine;
using System.Collections.Generic;

// XANA : l'adversaire. Active des tours, les défend, harcèle les héros et lance les attaques permises par sa configuration.
public class Xana : Camps
{
	/// <summary>
	/// Drawn with chance(xanaSectorAttacks) each time a méduse is released. While true, xanatified
	/// warriors don't harass and guiderXanatifies steers one into a tower; it is cleared once that
	/// warrior destroys its sector, or by raz.
	/// </summary>
	public bool detruireTerritoire_Par_Xanatification;
	/// <summary>
	/// True when xanaAdnAttacks is above zero; set once in initialisation.
	/// </summary>
	public bool modifADNActives;
	/// <summary>
	/// Drawn by activerTourRandom before it asks for an activation; lancerActivation reads it to
	/// start charging the electric grid from the new tower.
	/// </summary>
	public bool veutFairePeterCentrale;
	/// <summary>
	/// Once true, responseActivationTour creates no further polymorph clone.
	/// </summary>
	public bool used_clonePoly_ParDecryptage;

	/// <summary>
	/// Ticks between XANA turns; initialisation sets the period from reactivity, e.g. level 1 gives
	/// 1000/2 = 500 ticks.
	/// </summary>
	MainTimer T_verif = new MainTimer(500);
	/// <summary>
	/// Every 150 ticks the electric grid charges or discharges.
	/// </summary>
	MainTimer T_centrale = new MainTimer(150);
	/// <summary>
	/// Tower waiting for the XANA code window to close; -1 means none.
	/// </summary>
	int tourEnAttente = -1;
	/// <summary>
	/// Pool for monstreAuHasard; each spawn picks one of these eight names with equal odds.
	/// </summary>
	static string[] monstres = { "kankrelat", "krabe", "block", "frolion", "rampant", "manta", "tarentule", "megatank" };

	public void initialisation()
	{
		modifADNActives = SavedPreferences.xanaAdnAttacks.currentValue > 0;
		// Reactivity 0 to 3 gives periods of 1000, 500, 333 and 250 ticks (integer division); the
		// +1 keeps the divisor above zero.
		T_verif.setSpeed(1000 / (SavedPreferences.xanaReactivityLevel.currentValue + 1));
		// Reset clears any partial count, so the first turn waits a full period.
		T_verif.Reset();
		T_verif.Start();
		T_centrale.Start();
	}

	public override void updateTimer()
	{
		// The && short-circuits, so the turn timer only counts ticks while verifContinuelleON
		// holds.
		if (LyokoGuide.verifContinuelleON && T_verif.incrementReach())
		{
			verifContinuelle();
		}
		if (T_centrale.incrementReach())
		{
			// While a tower is charging the grid (ID not -1), the charge advances; otherwise any
			// remaining countdown drains.
			if (ActionsF.reseauElectrique.tour_IDuniversel_activante != -1)
			{
				ActionsF.reseauElectrique.onTick();
			}
			else if (ActionsF.reseauElectrique.decompte > 0)
			{
				ActionsF.reseauElectrique.onTickDecharge();
			}
		}
	}

	// le tour de XANA
	public void verifContinuelle()
	{
		// Random.Range(0, 10) gives 0 to 9, so reactivity r answers with probability (r+1)/10,
		// e.g. level 1 gives 20%.
		if (Tour.isThereActive("jeremie") && Random.Range(0, 10) <= SavedPreferences.xanaReactivityLevel.currentValue)
		{
			attaquerTour(Tour.returnActive("jeremie"), 0);
		}

		// Without a XANA tower the turn only tries an activation, with chance (initiative+1)/10,
		// e.g. 40% at level 3, and then returns.
		if (!hasTourActive())
		{
			if (Random.Range(0, 10) <= SavedPreferences.xanaInitiativeLevel.currentValue)
			{
				activerTourRandom(99, false, false);
			}
			return;
		}

		Tour tourXana = Tour.getByID(Tour.returnActive("xana"));
		defendreTour(tourXana.ID_universel);
		tentativeHarcelerHeros();

		// Picks one hero from all territories. The else-if chain releases at most one creature per
		// turn, tried in the order méduse, gardien, kolosse, polymorph clone.
		List<LyokoGuide> heros = getHeros(null);
		if (heros.Count > 0)
		{
			LyokoGuide cible = heros[Random.Range(0, heros.Count)];
			if (creatureDisponible(VarG.meduseFonction, VarG.meduseFonction.uniqueCree, SavedPreferences.xanaScyphozoaUse))
			{
				// With xanaAdnAttacks at 0 the méduse always xanatifies; otherwise it steals DNA
				// memory with chance(xanaAdnAttacks).
				detruireTerritoire_Par_Xanatification = chance(SavedPreferences.xanaSectorAttacks);
				VarG.meduseFonction.forceXanatification = SavedPreferences.xanaAdnAttacks.currentValue == 0;
				VarG.meduseFonction.forceVolMemoireAdn = !VarG.meduseFonction.forceXanatification && chance(SavedPreferences.xanaAdnAttacks);
				harceler(LyokoGuide.create("meduse", CRDManager.c(cible)), cible);
			}
			else if (creatureDisponible(VarG.gardienFonction, VarG.gardienFonction.uniqueCree, SavedPreferences.xanaGuardianUse))
			{
				harceler(LyokoGuide.create("gardien", CRDManager.c(cible)), cible);
			}
			// le kolosse : uniquement sur les Réplikas
			else if (cible.territoire.getMondeVName() != VarG.MV_lyoko.nom && creatureDisponible(VarG.kolosseFonction, VarG.kolosseFonction.uniqueCree, SavedPreferences.xanaKolossusUse))
			{
				harceler(LyokoGuide.create("kolosse", CRDManager.c(cible)), cible);
			}
			else if (LyokoGuide.getByName("clone_polymorphe") == null && chance(SavedPreferences.xanaPolymorphUse))
			{
				harceler(LyokoGuide.create("clone_polymorphe", CRDManager.c(cible)), cible);
			}

			// Counts monsters already sent at the core and tops up to xanaMonsterQuantity, e.g. 1
			// attacker and quantity 3 create 2 more.
			if (cible.territoire == VarG.carthage && chance(SavedPreferences.xanaCoreAttacks))
			{
				int attaquants = 0;
				foreach (LyokoGuide lg in LyokoGuide.liste)
				{
					if (lg.attaquerCoeur) attaquants++;
				}
				for (int i = attaquants; i < SavedPreferences.xanaMonsterQuantity.currentValue; i++)
				{
					LyokoGuide.create(monstreAuHasard(), CRDManager.c(VarG.carthage)).ordonnerAttaqueCoeur();
				}
			}
		}

		// The spectre needs both the chance roll and enough energy for its upkeep.
		if (chance(SavedPreferences.xanaEarthAttacks) && energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.spectreTerrestre.maintien))
		{
			tourXana.creer_renforcer_Spectre(0);
		}

		guiderXanatifies();
	}

	public bool hasTourActive()
	{
		return Tour.isThereActive("xana");
	}

	// immediat : sans l'apparition du code de XANA à l'écran
	public override void activerTour(int numTour = 0, bool immediat = false)
	{
		// If the code window is already open or opens now, the activation waits for
		// checkAfterXanaClose. If it still isn't open, the pending tower is cleared and the
		// activation happens at once.
		if (!immediat)
		{
			tourEnAttente = numTour;
			if (!ActionsF.xanaCode.isOpen())
			{
				ActionsF.xanaCode.ouvrir();
			}
			if (ActionsF.xanaCode.isOpen())
			{
				return;
			}
			tourEnAttente = -1;
		}
		lancerActivation(numTour);
	}

	void lancerActivation(int numTour)
	{
		bool centrale = veutFairePeterCentrale;
		// Without enough energy for tower upkeep nothing happens. After the energy is sent, the
		// grid charge and the defence only follow if the tower is now activated by XANA.
		if (energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.tour.maintien))
		{
			energieMANAGER.sendTo(Tour.getByID(numTour).energieProfile, DepensesEnergetiques.tour.maintien);
			if (Tour.getByID(numTour).isActivatedBy("xana"))
			{
				if (centrale)
				{
					ActionsF.reseauElectrique.activerCharge(numTour);
				}
				defendreTour(numTour);
			}
		}
	}

	// typeSecteur 99 : n'importe quel territoire de surface
	public void activerTourRandom(int typeSecteur = 99, bool avecMessage = false, bool immediat = false)
	{
		List<Tour> tours = new List<Tour>();
		foreach (Tour t in Tour.liste)
		{
			// A candidate must be available, have activation "lyoko", not be KO and match the
			// sector type; 99 accepts any type up to 3.
			if (Tour.listeDispo.Contains(t) && t.activation == "lyoko" && !t.isKo() && (typeSecteur == 99 ? t.type_secteur <= 3 : t.type_secteur == typeSecteur))
			{
				tours.Add(t);
			}
		}

		// An energy shortfall is reported only when avecMessage is set; an empty candidate list
		// does nothing.
		if (!energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.tour.maintien))
		{
			if (avecMessage)
			{
				MSG.aff("pasAssezEnergie");
			}
		}
		else if (tours.Count > 0)
		{
			// The grid decision is drawn before activerTour so that lancerActivation can read it,
			// even when the activation is deferred.
			veutFairePeterCentrale = chance(SavedPreferences.xanaEarthAttacks);
			activerTour(tours[Random.Range(0, tours.Count)].ID_universel, immediat);
		}
	}

	// des monstres attaquent la tour et XANA y injecte son énergie pour en prendre le contrôle
	public void attaquerTour(int numTour, int renforts)
	{
		Tour t = Tour.getByID(numTour);
		int attaquants = 0;
		foreach (LyokoGuide lg in LyokoGuide.liste)
		{
			if (lg.attaquerTour && lg.attaquerTourIDuniv == numTour) attaquants++;
		}
		// Tops up to xanaMonsterQuantity plus renforts, e.g. quantity 2, renforts 1 and 1 current
		// attacker give 2 new monsters.
		for (int i = attaquants; i < SavedPreferences.xanaMonsterQuantity.currentValue + renforts; i++)
		{
			LyokoGuide monstre = LyokoGuide.create(monstreAuHasard(), crdTour(t));
			monstre.ordonnerAttaqueTour(numTour);
			monstre.setObjectif(t);
		}

		// Energy goes only to a tower XANA doesn't already hold, and the superscan then raises its
		// activation alert.
		if (!t.isActivatedBy("xana") && energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.tour.maintien))
		{
			energieMANAGER.sendTo(t.energieProfile, DepensesEnergetiques.tour.maintien);
			ActionsF.superscan.alerteactivation();
		}
	}

	public void defendreTour(int numTour)
	{
		// A negative ID means no tower and is ignored.
		if (numTour < 0) return;

		Tour t = Tour.getByID(numTour);
		int defenseurs = 0;
		foreach (LyokoGuide lg in LyokoGuide.liste)
		{
			if (lg.defendreTour && lg.defendreTourIDuniv == numTour) defenseurs++;
		}
		for (int i = defenseurs; i < SavedPreferences.xanaMonsterQuantity.currentValue; i++)
		{
			LyokoGuide.create(monstreAuHasard(), crdTour(t)).ordonnerDefenseTour(numTour);
		}
	}

	// les monstres libres et les Lyokoguerriers xanatifiés poursuivent un héros de leur territoire
	public void tentativeHarcelerHeros()
	{
		// Iterates over a copy, so changes to LyokoGuide.liste during the loop don't affect it.
		foreach (LyokoGuide lg in new List<LyokoGuide>(LyokoGuide.liste))
		{
			// Only camp 0 guides without a tower, core or combat task, and not paralysed, are free
			// to harass.
			if (lg.camp != 0 || lg.defendreTour || lg.attaquerTour || lg.attaquerCoeur || lg.en_combatEnCours || lg.paralysie) continue;
			if (lg.lgType == LgTypes.LyokoGuerrier && (detruireTerritoire_Par_Xanatification || LyokoGuerrier.getByName(lg.nom).isInconscient())) continue;

			List<LyokoGuide> heros = getHeros(lg.territoire);
			// With no hero left on its territory, an ongoing harassment is cancelled and its
			// objective deleted.
			if (heros.Count == 0)
			{
				if (lg.harcelerLG)
				{
					lg.harcelerLG = false;
					lg.harcelerWhichLG = string.Empty;
					lg.deleteObjectif();
				}
			}
			else if (!heros.Contains(LyokoGuide.getByName(lg.harcelerWhichLG)))
			{
				harceler(lg, heros[Random.Range(0, heros.Count)]);
			}
		}
	}

	// après la fermeture du code de XANA : l'activation annoncée a lieu
	public void checkAfterXanaClose()
	{
		// Nothing happens during pause. tourEnAttente is cleared before activating, so a repeated
		// call can't activate the tower twice.
		if (tourEnAttente != -1 && !VarG.modePause)
		{
			int numTour = tourEnAttente;
			tourEnAttente = -1;
			lancerActivation(numTour);
		}
	}

	// réponse au décryptage lancé par Jérémie dans sa tour
	public void responseActivationTour()
	{
		// The attack is sent on every decryption; the clone comes only once, and only if
		// xanaPolymorphUse is above zero.
		int numTour = ActionsF.journalDecrypt.tourDecryptage_IDuniv;
		attaquerTour(numTour, 0);
		if (!used_clonePoly_ParDecryptage && SavedPreferences.xanaPolymorphUse.currentValue > 0)
		{
			used_clonePoly_ParDecryptage = true;
			LyokoGuide clone = LyokoGuide.create("clone_polymorphe", crdTour(Tour.getByID(numTour)));
			clone.ordonnerAttaqueTour(numTour);
			clone.setObjectif(Tour.getByID(numTour));
		}
	}

	public void raz(bool fromRVLP = false)
	{
		tourEnAttente = -1;
		detruireTerritoire_Par_Xanatification = false;
		veutFairePeterCentrale = false;
		// With fromRVLP the turn count restarts but the timer keeps running; otherwise turns stop
		// until initialisation starts them again.
		if (fromRVLP)
		{
			T_verif.Reset();
		}
		else
		{
			T_verif.Stop();
		}
	}

	// un xanatifié envoyé détruire son territoire depuis une tour
	void guiderXanatifies()
	{
		// Loops over controlled, virtualised, conscious warriors. The first one found inside a
		// tower destroys its sector and ends the plan. Those met before it enter a tower not held
		// by XANA, or head to a random tower of their territory when idle.
		if (!detruireTerritoire_Par_Xanatification) return;

		foreach (LyokoGuerrier lgr in LyokoGuerrier.liste)
		{
			if (lgr.controleXana && lgr.isVirt() && !lgr.isInconscient())
			{
				LyokoGuide g = lgr.getGuide();
				if (g.INtour)
				{
					g.agirTour(ActionTour.destroySector);
					detruireTerritoire_Par_Xanatification = false;
					break;
				}
				else if (g.proximité_tour_entrable && !Tour.getByID(g.id_UNIV_tourEntrable).isActivatedBy("xana"))
				{
					g.entrer_tour();
				}
				else if (!g.enDeplacement && g.territoire.listeTours.Count > 0)
				{
					g.setObjectif(g.territoire.listeTours[Random.Range(0, g.territoire.listeTours.Count)]);
				}
			}
		}
	}

	void harceler(LyokoGuide lg, LyokoGuide cible)
	{
		lg.ordonnerHarcelement(cible.nom);
		lg.harcelerLG = true;
		lg.setObjectif(cible);
	}

	// héros virtualisés hors des tours (tous territoires si null)
	List<LyokoGuide> getHeros(Territoire territoire)
	{
		List<LyokoGuide> res = new List<LyokoGuide>();
		foreach (LyokoGuide lg in LyokoGuide.liste)
		{
			// Heroes are LyokoGuerrier guides of camp 1 or above that are outside any tower.
			if (lg.lgType == LgTypes.LyokoGuerrier && lg.camp >= 1 && !lg.INtour && (territoire == null || lg.territoire == territoire))
			{
				res.Add(lg);
			}
		}
		return res;
	}

	CRDManager crdTour(Tour t)
	{
		Territoire territoireTour = null;
		foreach (Territoire terr in Territoire.liste)
		{
			// The last territory listing the tower wins; if none lists it, the territory stays
			// null.
			if (terr.listeTours.Contains(t)) territoireTour = terr;
		}
		// Spawn point names are 1-based, e.g. ID_de_secteur 0 gives "tour1".
		return CRDManager.c(territoireTour, "tour" + (t.ID_de_secteur + 1));
	}

	// une créature unique sort si elle n'est pas déjà sur Lyoko, au plus "niveau" fois par partie
	bool creatureDisponible(CreatureUnique creature, bool dejaCree, LevelPreference niveau)
	{
		// Only a success increments compteur, e.g. at level 2 each try succeeds 20% of the time,
		// and after two releases the count check fails.
		if (dejaCree || creature.compteur >= niveau.currentValue || !chance(niveau)) return false;
		creature.compteur++;
		return true;
	}

	string monstreAuHasard()
	{
		return monstres[Random.Range(0, monstres.Length)];
	}

	// niveau 0 : jamais, puis 10% par niveau
	bool chance(LevelPreference niveau)
	{
		// The preference levels here go up to 4, so the highest chance is 40%.
		return Random.Range(0, 10) < niveau.currentValue;
	}
}
