/*
 * Models each playable warrior, all registered in the static list, with state mostly tracked by
 * whether the name is present in the VarG lists (virtualised, scanning, frontier, lost, transfer,
 * devirtualising). The static update methods drive per-warrior timers: a slow one counting down
 * unconsciousness and a fast one for code repair, return to the factory, com-card timers and
 * frontier charge. Devirtualisation either confirms through a free scanner or diverts the warrior
 * to the frontier list depending on scanners, codes and ADN state. Most operations reach the
 * warrior's on-map LyokoGuide by matching names.
 */
using System.Collections.Generic;
using UnityEngine;

public class LyokoGuerrier
{
	public string nom;

	public string initiales;

	/// <summary>
	/// When true, "aelita" always counts as having a mortal devirtualisation and is diverted to the
	/// frontier unless code earth is used or her frontier profile is ready.
	/// </summary>
	public static bool codeTerreObligatoire = false;

	public static bool detruireTerritoirePossible = true;

	/// <summary>
	/// ADN state index as read by get_ADN_stateName; 0 means none, and any value from 1 up makes
	/// hasDevirtMortelle true.
	/// </summary>
	private int adnState;

	/// <summary>
	/// Correction tower for the ADN state: -1 when the state is cleared, 0 when set while not
	/// virtualised; the constructor starts it at 0.
	/// </summary>
	public int tourID_Correction_ADN = -1;

	public MainTimer T_MaterCodeRepair = new MainTimer(200);

	public VoixAppel blocageSurTerre;

	public bool blocageBus;

	/// <summary>
	/// Countdown set to 100 by setBloqueur and lowered by one per arrival-timer reach; isDisponible
	/// requires it to be 0.
	/// </summary>
	public int tps_Avant_Retour_A_Usine;

	public bool missionDisponible = true;

	public bool adnAnalyseFaite;

	public bool retourneUsine;

	public MainTimer T_ArriveUsine = new MainTimer(35);

	/// <summary>
	/// Repair progress, raised by one per repair-timer reach; repair stops once it reaches 100.
	/// </summary>
	public float jaugematercodeRepair;

	public int memoire = 5000;

	public static int costumeID = 1;

	public static List<string> costumesNames = new List<string>();

	public string telephoneNum;

	/// <summary>
	/// Special-attack gauge kept between 0 and 100, filled in steps of 25.
	/// </summary>
	public int jaugeAttaqueSpeciale = 50;

	/// <summary>
	/// Set when rendreInconscient receives 0 minutes and 0 seconds; the countdown then never
	/// advances and only reveiller ends it.
	/// </summary>
	private bool inconscientInfini;

	public MainTimer T_Inconscient = new MainTimer(0);

	public bool controleXana;

	public bool attendsDevirt_mission;

	public FrontiereProfile frontiereProfil;

	/// <summary>
	/// Minutes and seconds left before waking; seconds are counted down by frame time in
	/// tickInconscient.
	/// </summary>
	public int conscienceMinutes;

	public float conscienceSecondes;

	public static List<LyokoGuerrier> liste = new List<LyokoGuerrier>();

	public LyokoGuerrier(string NOM, string PHONENUM, string INITIALES)
	{
		nom = NOM;
		frontiereProfil = new FrontiereProfile(this);
		initiales = INITIALES;
		telephoneNum = PHONENUM;
		liste.Add(this);
		// Overrides the -1 initializer, so a new warrior starts with correction tower 0.
		tourID_Correction_ADN = 0;
	}

	public static void initialiser()
	{
		// Costume names are indexed by costumeID, so this must run before getCostumeName; with the
		// default costumeID 1 the second name is used.
		costumesNames.AddMany("SAISON3", "SAISON4");
	}

	public static void allCostumesTo(int a)
	{
		costumeID = a;
	}

	public static void updateTimers()
	{
		foreach (LyokoGuerrier item in liste)
		{
			item.updateTimer();
		}
	}

	/// <summary>
	/// Slow tick: only the unconsciousness countdown advances here.
	/// </summary>
	private void updateTimer()
	{
		if (T_Inconscient.incrementReach())
		{
			tickInconscient();
		}
	}

	public static void updateAllTimerFast()
	{
		foreach (LyokoGuerrier item in liste)
		{
			item.updateTimerFast();
		}
	}

	/// <summary>
	/// Fast tick: each timer runs its own step when it reaches its period.
	/// </summary>
	private void updateTimerFast()
	{
		if (T_MaterCodeRepair.incrementReach())
		{
			matercode_Increment();
		}
		if (T_ArriveUsine.incrementReach())
		{
			retourUsineDecrement();
		}
		if (isVirt() && getGuide().hasComCarte())
		{
			ActionsComCarte.getByID(getGuide().numero_Ca).updateTimerFromLG();
		}
		// While this warrior's guide retrieves data in a tower with passage set, every warrior's
		// frontier profile gains charge attributed to this warrior's name.
		if (isVirt() && getGuide().isRetrievingData && Tour.getByID(getGuide().id_UNIV_tourEntrable).passage)
		{
			foreach (LyokoGuerrier item in liste)
			{
				item.frontiereProfil.augmenterCharge(nom);
			}
		}
	}

	/// <summary>
	/// Formats the remaining time as zero-padded mm:ss; 1 minute and 5.7 seconds gives "01:05". The
	/// infinite state shows only the state word.
	/// </summary>
	public string getInconscientMSG()
	{
		if (inconscientInfini)
		{
			return MSG.getWord("state_inconscient");
		}
		string secondes = string.Empty;
		string minutes = string.Empty;
		if (conscienceSecondes < 10f)
		{
			secondes = "0" + Mathf.FloorToInt(conscienceSecondes);
		}
		else
		{
			secondes = Mathf.FloorToInt(conscienceSecondes).ToString();
		}
		if (conscienceMinutes < 10)
		{
			minutes = "0" + conscienceMinutes;
		}
		else
		{
			minutes = conscienceMinutes.ToString();
		}
		return MSG.getWord("blocInconscient") + "\n" + minutes + ":" + secondes;
	}

	public void rendreInconscient(int minutes, float secondes)
	{
		conscienceMinutes = minutes;
		conscienceSecondes = secondes;
		// A zero duration means unconscious until explicitly woken, not an immediate wake.
		if (minutes == 0 && secondes == 0f)
		{
			inconscientInfini = true;
		}
		else
		{
			inconscientInfini = false;
		}
		T_Inconscient.Start();
		// Blocks the guide's attacks for the duration; reveiller sets this back to 0.
		getGuide().blocageATT = 7;
		if (isVirt())
		{
			getGuide().stopMove();
		}
	}

	/// <summary>
	/// Ends unconsciousness, closes the memory panel if it shows this warrior, and lets Xana act
	/// again when this warrior is under its control.
	/// </summary>
	public void reveiller()
	{
		T_Inconscient.Stop();
		if (ActionsF.memoireLG.LGselect == this && ActionsF.memoireLG.etat != Etat.ferme)
		{
			ActionsF.memoireLG.fermer();
		}
		getGuide().blocageATT = 0;
		if (controleXana)
		{
			Camps.xana.tentativeHarcelerHeros();
		}
	}

	/// <summary>
	/// Counts seconds down by frame time, then borrows a minute by resetting seconds to 60, and
	/// wakes once both reach zero. For (1, 30) that is 30 s, then 60 s, then reveiller. Nothing
	/// advances while the warrior is not virtualised.
	/// </summary>
	public void tickInconscient()
	{
		if (isVirt() && !inconscientInfini)
		{
			if (conscienceSecondes > 0f)
			{
				conscienceSecondes -= Time.deltaTime;
			}
			else if (conscienceMinutes > 0)
			{
				conscienceMinutes--;
				conscienceSecondes = 60f;
			}
			else
			{
				reveiller();
			}
		}
	}

	/// <summary>
	/// Reads the timer rather than the countdown, so the infinite state also counts as unconscious.
	/// </summary>
	public bool isInconscient()
	{
		return T_Inconscient.IsRunning();
	}

	/// <summary>
	/// Losing the code sets ADN state 4 and knocks the warrior out for 1 minute 30 seconds.
	/// </summary>
	public void perdreCodeADN()
	{
		set_ADN_state(4, aleatoire: false);
		rendreInconscient(1, 30f);
	}

	/// <summary>
	/// Releasing returns the guide to camp 1; taking control only happens when virtualised and
	/// moves the guide to camp 0.
	/// </summary>
	public void xanatifier(bool desactiver = false)
	{
		if (desactiver)
		{
			controleXana = false;
			if (isVirt())
			{
				getGuide().camp = 1;
			}
		}
		else if (isVirt())
		{
			controleXana = true;
			getGuide().camp = 0;
		}
		if (isVirt())
		{
			if (getGuide().hasComCarte())
			{
				ActionsComCarte.getByID(getGuide().numero_Ca).majImage();
			}
			// A controlled warrior is knocked out for 30 seconds; a released one for 2 minutes 30
			// seconds.
			if (controleXana)
			{
				rendreInconscient(0, 30f);
			}
			else
			{
				rendreInconscient(2, 30f);
			}
		}
	}

	/// <summary>
	/// retourneUsine changes the message isDisponible gives while the countdown is still running.
	/// </summary>
	public void envoyerAUsine()
	{
		T_ArriveUsine.Reset();
		retourneUsine = true;
	}

	public void retourUsineDecrement()
	{
		// The countdown does not advance while paused, and the arrival message shows only on the
		// step that reaches 0.
		if (!VarG.modePause && tps_Avant_Retour_A_Usine > 0)
		{
			tps_Avant_Retour_A_Usine--;
			if (tps_Avant_Retour_A_Usine == 0)
			{
				MSG.aff2(nom + " " + MSG.getWord("arriveUsine"));
			}
			ActionsF.telephone.MAJstatJauge();
		}
	}

	public bool isAloneOnTerritoire()
	{
		bool result = true;
		foreach (LyokoGuerrier item in liste)
		{
			if (item != this && item.getGuide().territoire == getGuide().territoire)
			{
				result = false;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// A blocking call is removed only when the given call counters it, after which the phone texts
	/// and display are refreshed.
	/// </summary>
	public void isStillBloqueur(VoixAppel va)
	{
		if (blocageSurTerre != null && blocageSurTerre.isAcontreVoix(va))
		{
			deleteBloqueur();
			ActionsF.telephone.MAJtextesMvoix();
			ActionsF.telephone.MAJphone();
			Debug.Log("c'est une contre voix, donc on la supprime");
		}
	}

	public void matercode_start()
	{
		Debug.Log("début de correction du code terre");
		// Stopping before starting restarts the repair timer even if it was already running.
		T_MaterCodeRepair.Stop();
		T_MaterCodeRepair.Start();
	}

	public void matercode_stop()
	{
		T_MaterCodeRepair.Stop();
	}

	public void matercode_Increment()
	{
		// Repair only progresses while the guide is inside the correction tower and that tower is
		// not KO; otherwise repair stops with a message.
		if (isVirt() && getGuide().INtour && getGuide().id_UNIV_tourEntrable == get_TourCorrectrice_ADN() && !Tour.getByID(get_TourCorrectrice_ADN()).isKo())
		{
			jaugematercodeRepair += 1f;
			if (jaugematercodeRepair >= 100f)
			{
				matercode_stop();
			}
		}
		else
		{
			MSG.aff("materCodeShut");
			matercode_stop();
		}
	}

	public int get_temps_arriv()
	{
		return tps_Avant_Retour_A_Usine;
	}

	public string getCostumeName()
	{
		// Uses the shared costumeID, so all warriors switch costume together through
		// allCostumesTo.
		return nom + costumesNames[costumeID];
	}

	public int get_ADN_state()
	{
		return adnState;
	}

	/// <summary>
	/// These state checks test membership of the name in the matching VarG list.
	/// </summary>
	public bool isVirt()
	{
		return ask(VarG.virtliste);
	}

	public bool isScann()
	{
		return ask(VarG.scannliste);
	}

	public bool isFront()
	{
		return ask(VarG.frontiereliste);
	}

	public bool isPerdu()
	{
		return ask(VarG.perdusliste);
	}

	public bool isTransf()
	{
		return ask(VarG.transfertliste);
	}

	public bool isInDevirt()
	{
		return ask(VarG.devirtliste);
	}

	public void setBlocageBus()
	{
		blocageBus = true;
	}

	public void setBloqueur(VoixAppel vA)
	{
		blocageSurTerre = vA;
		// Starts the 100-step return countdown; retourneUsine false makes isDisponible report "en
		// route" rather than unavailable.
		tps_Avant_Retour_A_Usine = 100;
		retourneUsine = false;
	}

	public void deleteBloqueur()
	{
		blocageSurTerre = null;
	}

	public VoixAppel getBloqueur()
	{
		return blocageSurTerre;
	}

	/// <summary>
	/// Checks in order: mission availability, then blocker or bus block, then the return countdown;
	/// each failure shows its own message and returns false.
	/// </summary>
	public bool isDisponible()
	{
		if (missionDisponible)
		{
			if (blocageSurTerre == null && !blocageBus)
			{
				if (tps_Avant_Retour_A_Usine == 0)
				{
					return true;
				}
				if (retourneUsine)
				{
					MSG.aff2("impossible " + nom + " " + MSG.getWord("isIndispo"));
				}
				else
				{
					MSG.aff2(nom + " " + MSG.getWord("isEnRoute"));
				}
				return false;
			}
			MSG.aff2("impossible " + nom + " " + MSG.getWord("isIndispo"));
			return false;
		}
		MSG.aff2("impossible " + nom + " " + MSG.getWord("isIndispoMission"));
		return false;
	}

	/// <summary>
	/// Linear search by name; an empty list gives false.
	/// </summary>
	public bool ask(List<string> listeTEST)
	{
		bool result = false;
		for (int i = 0; i < listeTEST.Count; i++)
		{
			if (listeTEST[i] == nom)
			{
				result = true;
				break;
			}
			if (i == listeTEST.Count - 1)
			{
				result = false;
			}
		}
		return result;
	}

	public static string get_ADN_stateName(int type)
	{
		// Indices 0 and 1 map to empty names and 7 to the unconscious word; an index outside 0..7
		// throws from the list indexer.
		return new List<string>
		{
			string.Empty,
			string.Empty,
			MSG.getWord("ADNstate_supersmoke"),
			MSG.getWord("ADNstate_poison"),
			MSG.getWord("ADNstate_gel"),
			MSG.getWord("ADNstate_confus"),
			MSG.getWord("ADNstate_triplicata"),
			MSG.getWord("state_inconscient")
		}[type];
	}

	public void set_ADN_state(int type, bool aleatoire = false)
	{
		adnState = type;
		// A new state always requires a fresh analysis.
		adnAnalyseFaite = false;
		Debug.Log(nom + " reçoit l'etat ADN " + adnState);
		if (type != 0)
		{
			if (isVirt())
			{
				if (type == 4)
				{
					MSG.aff2(MSG.getWord("codesADNvol") + " " + nom + " " + MSG.getWord("codesADNvolSuite"));
				}
				else if (type == 2)
				{
					// A warrior receiving state 2 reuses the correction tower of another warrior
					// already in state 2, so they share one tower.
					bool tourCorrectriceCopiee = false;
					foreach (LyokoGuerrier item in liste)
					{
						if (item.get_ADN_state() == 2 && item != this && item.get_TourCorrectrice_ADN() != -1)
						{
							set_TourCorrectrice_ADN(item.get_TourCorrectrice_ADN());
							tourCorrectriceCopiee = true;
							break;
						}
					}
					if (!tourCorrectriceCopiee)
					{
						suite();
					}
				}
				else
				{
					suite();
				}
			}
			else
			{
				Debug.Log(nom + " isn't VIRT !");
				set_TourCorrectrice_ADN(0);
			}
		}
		else
		{
			// Clearing the state also clears the correction tower to -1.
			set_TourCorrectrice_ADN(-1);
		}
		// Lets the com card re-evaluate the mortal-devirtualisation warning after any state
		// change.
		if (isVirt() && getGuide().hasComCarte())
		{
			ActionsComCarte.getByID(getGuide().numero_Ca).checkDevirtMortelle();
		}
	}

	private void suite()
	{
	}

	public bool hasDevirtMortelle()
	{
		if ((codeTerreObligatoire && nom == "aelita") || get_ADN_state() >= 1)
		{
			return true;
		}
		return false;
	}

	public void set_TourCorrectrice_ADN(int chiffre)
	{
		tourID_Correction_ADN = chiffre;
	}

	public int get_TourCorrectrice_ADN()
	{
		return tourID_Correction_ADN;
	}

	public LyokoGuide getGuide()
	{
		return LyokoGuide.getByID(getGuideID());
	}

	/// <summary>
	/// Returns the index of the guide whose name matches, or 999 when none does.
	/// </summary>
	public int getGuideID()
	{
		int result = 999;
		for (int i = 0; i < LyokoGuide.liste.Count; i++)
		{
			if (LyokoGuide.getByID(i).nom == nom)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	public void incrementAttaqueSpeciale()
	{
		if (jaugeAttaqueSpeciale < 100)
		{
			jaugeAttaqueSpeciale += 25;
			if (jaugeAttaqueSpeciale > 100)
			{
				jaugeAttaqueSpeciale = 100;
			}
		}
	}

	public void razAttaqueSpeciale()
	{
		jaugeAttaqueSpeciale = 0;
	}

	/// <summary>
	/// Moves the name into the frontier list, starts the profile's erasure, and removes the name
	/// from the virtualised and scanning lists.
	/// </summary>
	public void setInFrontiere(bool withErrorMessage = true, string messageType = "")
	{
		if (withErrorMessage)
		{
			ActionsAnomalie.executionMultiple(messageType);
		}
		VarG.frontiereliste.Add(nom);
		frontiereProfil.startEffacement();
		VarG.virtliste.Remove(nom);
		VarG.scannliste.Remove(nom);
	}

	public bool setInDevirt(bool fromFrontiere = false, bool useCodeEarth = false, bool devirtManuelle = true, bool fromRVLP = false)
	{
		Debug.Log(">>>>>>>>>TENTE SET inDEVIRT" + nom);
		bool result = false;
		// A warrior already on the frontier whose profile is ready is devirtualised straight
		// through a scanner.
		if (frontiereProfil.readyToDevirt && isFront())
		{
			confirmDevirt();
			result = true;
		}
		// A devirtualisation coming from RVLP sends the guide back without choosing scanner or
		// frontier, unless the warrior is controlled, unconscious or on the frontier.
		if (isVirt() && fromRVLP && !controleXana && VarG.meduseFonction.LGunderControl != this && !isInconscient() && !isFront())
		{
			if (VarG.meduseFonction.LGunderControl == null || VarG.meduseFonction.LGunderControl != this)
			{
				if (VarG.gardienFonction.LGunderControl == null || VarG.gardienFonction.LGunderControl != this)
				{
					Debug.Log(">>>>>>>>>CONFIRM GOTO Devirt" + nom);
					getGuide().devirtualiser();
					attendsDevirt_mission = false;
				}
			}
		}
		if (isVirt() && !fromRVLP)
		{
			// A manual request is refused while paralysed, controlled or unconscious; automatic
			// requests skip these refusals.
			if (getGuide().paralysie && devirtManuelle)
			{
				MSG.aff("devirtImpoParalyser");
				ActionsAnomalie.executionMultiple("devirtParalysieImpo");
			}
			else if (controleXana && devirtManuelle)
			{
				MSG.aff("ImpoXanatif");
				ActionsAnomalie.executionMultiple("devirtXanatImpo");
			}
			else if (T_Inconscient.IsRunning() && devirtManuelle)
			{
				MSG.aff("ImpoInconscient");
				ActionsAnomalie.executionMultiple("devirtInconscientImpo");
			}
			else
			{
				// The first matching reason diverts to the frontier: no free connected scanner or
				// 3 or more warriors scanning or devirtualising, then missing codes, then ADN
				// state 1 to 4, then aelita needing code earth.
				if (!Scanner.isThereBrancher_et_Libre() || VarG.scannliste.Count + VarG.devirtliste.Count >= 3)
				{
					setInFrontiere(withErrorMessage: true, "scannerFrontiere");
				}
				else if (!getGuide().territoire.materCodesObtenus)
				{
					setInFrontiere(withErrorMessage: true, "materCodeFrontiere");
				}
				else if (get_ADN_state() == 1 || get_ADN_state() == 2 || get_ADN_state() == 3 || get_ADN_state() == 4)
				{
					setInFrontiere(withErrorMessage: true, "adnFrontiere");
				}
				else if (nom == "aelita" && codeTerreObligatoire && !useCodeEarth && !frontiereProfil.readyToDevirt)
				{
					setInFrontiere(withErrorMessage: true, string.Empty);
				}
				else
				{
					confirmDevirt(devirtManuelle);
					result = true;
				}
				// The guide is sent back in both cases, whether it goes to the frontier or a
				// scanner.
				getGuide().devirtualiser();
				attendsDevirt_mission = false;
			}
		}
		Debug.Log("END_SETinDEVIRT" + nom);
		return result;
	}

	/// <summary>
	/// Claims a free scanner, moves the name from the virtualised and frontier lists into the
	/// devirt list, and resets the frontier profile.
	/// </summary>
	private void confirmDevirt(bool devirtManuelle = true)
	{
		int idScanner = ActionsF.scanners.return_scannerlibre();
		Scanner.getScanner(idScanner).activer_devirt(nom);
		VarG.devirtliste.Add(nom);
		VarG.virtliste.Remove(nom);
		VarG.frontiereliste.Remove(nom);
		getByName(nom).frontiereProfil.raz();
		// Manual devirtualisation shows the transition screen on case 6; automatic opens the scan
		// card instead.
		if (devirtManuelle)
		{
			ActionsF.transition.execution(withErrorMessage: false);
			if (ActionsF.transition.caseAffichee != 6)
			{
				ActionsF.transition.casevirt(6, boutonouauto: false);
			}
			ActionsF.transition.devirt_ajout(nom, false);
		}
		else
		{
			ActionsCarteScann.openDevirtFor(this);
			ActionsF.transition.majCam();
			ActionsF.transition.updateCasesNoms();
		}
	}

	public bool setInTransf()
	{
		// Transfer starts only for a warrior in none of the four lists; scanner id 99 means no
		// free scanner.
		if (!isTransf() && !isInDevirt() && !isScann() && !isVirt())
		{
			int idScanner = ActionsF.scanners.return_scannerlibre();
			if (idScanner != 99)
			{
				VarG.transfertliste.AddMany(nom);
				Scanner.getScanner(idScanner).activer_transf(nom);
				MSG.aff2(MSG.getWord("saveTransf") + " " + nom);
				return true;
			}
			return false;
		}
		return false;
	}

	public bool setInScanAsDebug()
	{
		bool result = false;
		int idScanner = ActionsF.scanners.return_scannerlibre();
		if (idScanner != 99)
		{
			result = true;
			Scanner.getScanner(idScanner).activer_scann(nom);
		}
		// The name is added to the scanning list even when no scanner was free.
		VarG.scannliste.AddMany(nom);
		return result;
	}

	/// <summary>
	/// Unlike setInScanAsDebug, this leaves the scanning list unchanged.
	/// </summary>
	public bool setInScanAndCheck()
	{
		bool result = false;
		int idScanner = ActionsF.scanners.return_scannerlibre();
		if (idScanner != 99)
		{
			result = true;
			Scanner.getScanner(idScanner).activer_scann(nom);
		}
		return result;
	}

	public void scanner()
	{
		int index = 0;
		if (VarG.scannliste.Count > 0)
		{
			// Fills the first empty slot or appends at the end: for ["", "odd"] slot 0 is
			// replaced, for ["ulrich"] the name is appended.
			foreach (string item in VarG.scannliste)
			{
				if (item == string.Empty)
				{
					VarG.scannliste[index] = nom;
					break;
				}
				if (index >= VarG.scannliste.Count - 1)
				{
					VarG.scannliste.AddMany(nom);
					break;
				}
				index++;
			}
		}
		else
		{
			VarG.scannliste.AddMany(nom);
		}
		VarG.scannliste.Sort();
		for (int i = 0; i < VarG.transfertliste.Count; i++)
		{
			// Removes this name and every empty entry from the transfer list; after each removal i
			// = -1 restarts the scan at 0.
			if (VarG.transfertliste[i] == nom || VarG.transfertliste[i] == string.Empty)
			{
				VarG.transfertliste.RemoveAt(i);
				VarG.transfertliste.Sort();
				i = -1;
			}
		}
		int idScanner = ActionsF.scanners.return_scannerid(nom);
		Scanner.getScanner(idScanner).activer_scann(nom);
	}

	public bool isReadyForTransporteur()
	{
		bool result = false;
		if (isVirt() && !getGuide().en_combatEnCours && !getGuide().enDeplacement)
		{
			// Only a virtualised guide that is neither fighting nor moving is checked for being at
			// the limit.
			result = getGuide().isAtLimite();
		}
		return result;
	}

	public bool isInSkidbladnir()
	{
		return getGuide().inSkidbladnir;
	}

	public bool isInTransporteur()
	{
		bool result = false;
		if (isVirt())
		{
			result = getGuide().inTransporteur;
		}
		return result;
	}

	public bool isOnTerritoireDeSurface()
	{
		int id = getGuide().territoire.Id;
		// Territory ids 0 to 3 count as surface territories.
		if (id >= 0 && id <= 3)
		{
			Debug.Log(nom + "est sur un territoire de surface");
			return true;
		}
		Debug.Log(nom + "n'est pas sur un territoire de surface");
		return false;
	}

	public static bool isThereInFront()
	{
		bool result = false;
		foreach (LyokoGuerrier item in liste)
		{
			if (item.isFront())
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Resets every registered warrior to start-of-game values and stops their timers.
	/// </summary>
	public static void raz()
	{
		foreach (LyokoGuerrier item in liste)
		{
			item.set_ADN_state(0);
			item.deleteBloqueur();
			item.blocageBus = false;
			item.tps_Avant_Retour_A_Usine = 0;
			item.set_TourCorrectrice_ADN(-1);
			item.retourneUsine = false;
			item.jaugematercodeRepair = 0f;
			item.matercode_stop();
			item.missionDisponible = true;
			item.memoire = 5000;
			item.controleXana = false;
			item.jaugeAttaqueSpeciale = 0;
			item.attendsDevirt_mission = false;
			item.frontiereProfil.raz();
			item.T_Inconscient.Stop();
		}
	}

	/// <summary>
	/// Returns null when no warrior has this name.
	/// </summary>
	public static LyokoGuerrier getByName(string nomLG)
	{
		LyokoGuerrier result = null;
		foreach (LyokoGuerrier item in liste)
		{
			if (item.nom == nomLG)
			{
				result = item;
				break;
			}
		}
		return result;
	}

	public static bool isLyokoGuerrier(string nomLG)
	{
		bool result = false;
		foreach (LyokoGuerrier item in liste)
		{
			if (item.nom == nomLG)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public void virtDirecteAuPif()
	{
		Territoire hasardTerritoire = Territoire.getHasardTerritoire(true, true);
		if (hasardTerritoire == null)
		{
			// Does nothing when no territory is returned.
			return;
		}
		Tour tour = hasardTerritoire.listeTours[Random.Range(0, hasardTerritoire.listeTours.Count)];
		Debug.Log("virtDirecteAuPif" + hasardTerritoire.Nom + "_" + tour.ID_universel);
		// The guide is always created as "aelita" at a position named by the 1-based tower number,
		// whichever warrior this is called on.
		LyokoGuide.create("aelita", CRDManager.c(hasardTerritoire.Nom, "tour" + (tour.ID_de_secteur + 1)), 0);
		// Marks the chosen tower as enterable before entering so entrer_tour targets it.
		VarG.aelita.getGuide().proximité_tour_entrable = true;
		VarG.aelita.getGuide().id_UNIV_tourEntrable = tour.ID_universel;
		VarG.aelita.getGuide().majIDtower();
		VarG.aelita.getGuide().entrer_tour();
	}

	public string getInitiales()
	{
		return initiales;
	}
}
