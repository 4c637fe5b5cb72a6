/*
 * Represents one tower of a territory: a clickable 3D element that registers itself in a global
 * list and carries hit points, a holding camp and an energy profile, with its shader and colour
 * animated through DOTween. Territoire.initialisation calls initialisation, which makes
 * ID_universel the tower's index in liste. Later recreate and detruire move the tower in and out
 * of listeDispo. Camp control passes from testPriseDeControle to priseDeControle to activer, while
 * desactiver hands the tower over again. Damage down to zero deactivates the tower and starts a
 * regeneration timer, which is ticked through updateTimers. Towers at the edge positions of a
 * territory act as passages, and getPassage resolves where each one leads.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class Tour : LyokoElement
{
	public static int hpMax = 100;

	//static
	public static List<Tour> liste = new List<Tour> ();
	/// <summary>
	/// Holds only the towers of created territories: recreate adds a tower, detruire removes it,
	/// and updateTimers regenerates only these.
	/// </summary>
	public static List<Tour> listeDispo = new List<Tour> ();

	//var publiques
	public int hp = 100;


	public int Numero_de_Monde;
	public int Numero_de_Supercalculateur;
	public int type_secteur;
	public int ID_universel;
	public bool inhbiteursActifs = true;
	public int ID_de_secteur;
	public string positiond;
	public bool passage = false;
	/// <summary>
	/// Name of the camp holding the tower; "lyoko" means not activated, and several methods test
	/// against that value.
	/// </summary>
	public string activation = "lyoko";
	public MainTimer timerRegeneration = new MainTimer (900);
	public GameObject zoneVirt;
	public GameObject zoneNoVirtDistance;
	public Animator FxNoVirt;
	public bool blipPriseDeControle;
	public EnergieNeeder energieProfile;

	//var locales
	bool indispo = true; 
	Tour tourPassage;
	Territoire territoirePassage;
	public SpectreDeTour spectre;

	public Tour ()
	{
	}

	// METHODES
	public Tour initialisation(int idTerritoire, int idDeTerritoire, string campNOM)
	{
		elementType = ElementTypes.Tour;
		spectre = new SpectreDeTour (this);

		// Names count from 1 by position within the territory; for example, idDeTerritoire 2 gives
		// "tour3".
		name = "tour" + (idDeTerritoire + 1).ToString ();
		nomTraduit = MSG.getWord ("tour") + " " + (idDeTerritoire + 1).ToString ();

		type_secteur = idTerritoire;
		ID_de_secteur = idDeTerritoire;
		activation = campNOM;

		inhbiteursActifs = true;

		// Only positions 0 and 9 are passages, and never in territory type 4; getPassage depends
		// on these two positions.
		if (ID_de_secteur == 0 || ID_de_secteur == 9) 
		   {
			if (type_secteur != 4)
				passage = true;				
			else
				passage = false;
		}
		else
			passage = false;

	
		FxNoVirt.gameObject.SetActive (false);

		// Read before the Add, so ID_universel equals the tower's index in liste, which getByID
		// depends on.
		ID_universel = liste.Count;
		liste.Add (this);

		energieProfile = new EnergieNeeder ("tour", ID_universel);



		majGraph ();

		// The shader spot is placed at the tower's height within its territory: the parent's local
		// y plus the tower's own local y.
		GetComponent<MeshRenderer> ().material.SetVector ("_centralspot", new Vector4(1f, this.transform.parent.transform.localPosition.y + this.transform.localPosition.y, 1f, 1f));
		GetComponent<MeshRenderer> ().material.SetVector ("_centralspot2", new Vector4(1f, this.transform.parent.transform.localPosition.y + this.transform.localPosition.y, 1f, 1f));


		return this;
	}

	public override void  OnMouseDownRaycast()
	{
		// A first click centres the strategic camera on the tower; a click while the camera
		// already follows it opens the superscan view, unless that view already shows this tower.
		if (ActionsF.carteVirtuelle.camStrategicRTS.FollowTarget == transform) {
            if (ID_universel != ActionsF.superscan.IDUniv_tour_aff) {
				ActionsF.superscan.afficherTour (ID_universel);
			}		
		} else {
            ActionsF.carteVirtuelle.centrer(this);
		}
	}
	public override void  OnMouseOverRaycast()
	{
		ActionsF.carteVirtuelle.camMiniCarteTour.SetTour (this);
	}
	public override void  OnMouseExitRaycast()
	{
		ActionsF.carteVirtuelle.camMiniCarteTour.raz();
	}


	public bool isInNoVirt(Transform target)
	{
		bool res;

		float distance = Vector3.Distance (transform.position, target.position);

		Debug.Log ("isInNoVirt ? distance: " + distance +  "  noVirtlocalScale.x: " + zoneNoVirtDistance.transform.localScale.x);
		// The local x scale of the no-virtualisation zone serves as its radius; a distance exactly
		// equal to it counts as inside.
		if (distance > zoneNoVirtDistance.transform.localScale.x) 
			res = false;
		else 
			res = true;

		return res;
	}

	public Vector3 getCrdToVirt()
	{	
		Vector3 crdVirt = zoneVirt.transform.localPosition + gameObject.transform.localPosition;

		// Picks a point within 4 units on x and z around the virtualisation zone, floored to whole
		// units; for example, crdVirt.x 10.5 gives a range of 6.5 to 14.5 and an X from 6 to 14.
		float X = Mathf.Floor (UnityEngine.Random.Range (crdVirt.x - 4f, crdVirt.x + 4f));
		float Z = Mathf.Floor (UnityEngine.Random.Range (crdVirt.z - 4f, crdVirt.z + 4f));
		float Y = crdVirt.y;

		return new Vector3 (X, Y, Z);
	}

	public bool fxAff = false;
    public GameObject longDistanceTrigger;

	public void zoneNoVirtAFF (bool onOff = true) 
	{
			Debug.Log ("zoneNoVirtAFF" + onOff);
			// fxAff stops the start or end animation from replaying when the state is unchanged;
			// switching off only plays the end clip and leaves the effect object active.
			if (onOff == true) {
				if (fxAff == false) {
					fxAff = true;
					FxNoVirt.gameObject.SetActive (true);		
					FxNoVirt.GetComponent<Animator>().Play("FxNoVirtanm", -1, 0);
				}
 
			} else {
				if (fxAff == true) {
					fxAff = false;
					FxNoVirt.GetComponent<Animator>().Play("FxNoVirtanmEnd", -1, 0);
				}
			}
	}

	public static void razAllTours(bool fromRVLP = false) 
	{
		foreach (Tour t in Tour.liste) {
			t.raz ();
		}
		// With fromRVLP the towers are reset but stay registered, so their universal ids remain
		// valid.
		if (!fromRVLP)
			Tour.liste.Clear ();
	}

	public static void desactiverAll() 
	{
		foreach (Tour t in Tour.liste) {
			t.desactiver ();
		}
	}

	public bool isActivatedBy(string camp_particulier = "")
	{
		if (activation == camp_particulier)
			return true;
		else
			return false;
	}

	public static Tour getByID(int id)
	{
		return Tour.liste [id];
	}

	public static bool isThereActive(string camp_particulier = "")
	{
		bool res = false;
		foreach (Tour t in Tour.liste) {
		
			// An empty camp matches any holder other than lyoko.
			if (camp_particulier == string.Empty) {
				
				if (t.activation != "lyoko") {
					res = true;
					break;
				}
			
			} else if (t.activation == camp_particulier) {
				res = true;
				break;
			}
		
		}
		return res;
	}

	public static int returnActive(string camp_particulier = "")
	{
		// Unlike isThereActive, an empty camp here matches only towers whose activation is empty;
		// -1 means no match.
		int res = -1;
		foreach (Tour t in Tour.liste) {
			if (t.activation == camp_particulier) {
				res = t.ID_universel;
				break;
			}
		}
		return res;
	}
		
	public void testPriseDeControle()
	{
		// A contest needs energy from both camps; blipPriseDeControle is raised when either of
		// them is a non-empty camp other than the current holder, and in both cases
		// priseDeControle then decides whether the holder changes.
		if (energieProfile.getCampMineur_energie () > 0 && energieProfile.getCampDominant_energie () > 0) 
		{
			if (energieProfile.getCampDominant_name() != activation && energieProfile.getCampDominant_name() != string.Empty
				|| 
				energieProfile.getCampMineur_name() != activation && energieProfile.getCampMineur_name() != string.Empty
			)   
		
			{
				blipPriseDeControle = true;
				priseDeControle ();
				return;
			}
		}

		blipPriseDeControle = false;
		priseDeControle ();

	}

	public void blip()
	{
		if (blipPriseDeControle == true) {
		}
	}

	void priseDeControle()
	{
		// The dominant camp takes the tower only if it isn't already the holder and its energy is
		// at least the minor camp's, so a tie goes to the dominant side.
		if (energieProfile.getCampDominant_name () != activation
			&&
			energieProfile.getCampDominant_energie () >= energieProfile.getCampMineur_energie ()
		) 
		{
			activer (energieProfile.getCampDominant_name ());
		}
	}

	// REGENERATION
	public bool isKo()
	{
		// The tower stays KO for as long as regeneration runs, even once hp is above zero.
		if (hp <= 0 || timerRegeneration.IsRunning()) {
			return true;
		}
		return false;
	}
	public void lancerRegeneration()
	{
		timerRegeneration.Start ();
	}

	public void stopperRegeneration()
	{
		timerRegeneration.Stop ();
	}

	public static void updateTimers()
	{
		// Only available towers regenerate.
		foreach (Tour t in Tour.listeDispo) {
			t.updateTimer ();
		}
	}
	public void updateTimer()
	{
		if(timerRegeneration.incrementReach()) {
			regenere ();
		}
	}

	public void regenere ()
	{
		// Each timer step adds one hp, so from 0 it takes 100 steps to reach hpMax, where the
		// timer stops and the tower is no longer KO.
		if(VarG.modePause == false) {
			hp++;

			if (hp >= hpMax) {
				stopperRegeneration ();
				hp = hpMax;
				Debug.Log ("tour" + ID_universel + "regénérée au maximum");
			}
		}
	}
	public void majGraph(bool withAnim = false)
	{
		float d = 0f;
		// A two-second colour tween when animated, immediate otherwise.
		if (withAnim == true)
			d = 2f;

		if (isKo() == true) {
			gameObject.GetComponent<MeshRenderer> ().material.DOColor (GameScene.colorParameters.towerKo, "_Color", d);

		} else {
			gameObject.GetComponent<MeshRenderer> ().material.DOColor (Camps.getByName(activation).towerColor, "_Color", d);
		}
	}


	public void activerSpeedDebug(string acteur)
	{
		activer (acteur);
	}
	void activer(string acteur)
	{
			if(acteur == "jeremie" && spectre != null) {
				spectre.raz();
			}
			// If xana takes the tower being decrypted, the decryption journal is reset.
			if(ActionsF.journalDecrypt.tourDecryptage_IDuniv == ID_universel && acteur == "xana") {
				ActionsF.journalDecrypt.raz();

				if(VarG.ModeMission) {
				}
			}

			// Xana may hold only one tower: if any tower is already active for xana, this one is
			// deactivated instead of taken.
			if(acteur == "xana" && isThereActive("xana") == true) {
				MSG.aff ("xanadesactive");
				desactiver ();
			}
			else {



				activation = acteur;
				Debug.Log ("tour " + ID_universel + " activée par " + acteur);
				blipPriseDeControle = false;
                energieProfile.rendreEnergie(true, false);

				majGraph(true);
				if(ActionsF.superscan.autoSuperscann == true) {
					ActionsF.superscan.afficherTour(ID_universel);
				}



				// Applies only to a non-passage tower taken by xana while ADN changes are enabled;
				// candidates are virtualised warriors whose ADN state is 0.
				if(passage == false && acteur == "xana" && Camps.xana.modifADNActives == true) {
					List<LyokoGuerrier> LGList = new List<LyokoGuerrier>();
					foreach (LyokoGuerrier L in LyokoGuerrier.liste) {
						if(L.isVirt () == true && L.get_ADN_state() ==0) {
							LGList.Add(L);
						}
					}		

					if(LGList.Count >= 1) {
						foreach (LyokoGuerrier L in LGList) {
							// Roll 0 to 9: 4 to 6 (30%) sets state 3, but only for aelita; 8 or 9
							// (20%) with two or more candidates pairs this warrior with another
							// state-0 warrior, both in state 2; 7 (10%) gives state 1; 0 to 3
							// changes nothing. Each change makes xana defend that warrior's
							// correcting tower.
							int posLG = UnityEngine.Random.Range(0, 10);
							if(posLG >= 4 && posLG <= 6) {
								if(L.nom == "aelita") {
									L.set_ADN_state(3, false);
									Camps.xana.defendreTour (L.get_TourCorrectrice_ADN());

								}
							}
							if(posLG >= 8 && LGList.Count >= 2) {
								foreach (LyokoGuerrier L2 in LyokoGuerrier.liste) {
									if(L2.get_ADN_state() ==2) {
										// If a warrior is already in state 2, the roll drops to 7,
										// so this warrior gets state 1 instead of forming a new
										// pair.
										posLG = 7;
										break;
									}
								}
								if(posLG != 7) {
									foreach (LyokoGuerrier L3 in LyokoGuerrier.liste) {
										if(L3.isVirt() == true && L3 != L && L3.get_ADN_state() ==0) {
											L.set_ADN_state(2, false);
											L3.set_ADN_state(2, false);
											Camps.xana.defendreTour (L.get_TourCorrectrice_ADN ());
											break;
										}
									}
								}
							}
							
							if(posLG == 7) {
								L.set_ADN_state(1, false);
								Camps.xana.defendreTour (L.get_TourCorrectrice_ADN ());
							
							}
						}
     					
					}
				}  

				if (acteur == "xana") {
					if (Camps.xana.veutFairePeterCentrale)
						Camps.xana.veutFairePeterCentrale = false;

					if (ActionsF.carteVirtuelle.camStrategicRTS.FollowTarget == this.transform) {
						zoneNoVirtAFF ();
					}
					zoneNoVirtDistance.SetActive (true);
				}
			}
	}

	public void desactiver(string acteur = "lyoko")
	{
		// Only an active tower is handed over; an inactive one just hides its no-virtualisation
		// zone.
		if (activation != "lyoko") {
		


			if(spectre != null) {
				spectre.raz();
			}
			if(activation == "xana") {
				zoneNoVirtAFF(false);
				zoneNoVirtDistance.SetActive (false);

	
			}

			// The new holder is passed in: handing the tower to xana keeps the zone shown, and any
			// other camp hides it.
			if (acteur == "xana") {
				
				if (ActionsF.carteVirtuelle.camStrategicRTS.FollowTarget == this.transform) {
					zoneNoVirtAFF ();
				}
				zoneNoVirtDistance.SetActive (true);
			} else {
			
				zoneNoVirtDistance.SetActive (false);
			}

			energieProfile.rendreEnergie (true, true);
			activation = acteur;
			ActionsF.superscan.alertedesactivation (ID_universel);
			blipPriseDeControle = false;
			Debug.Log ("DESACTIVE tour" + ID_universel);
			// If this tower was powering the electric network, that charge stops with it.
			if (ActionsF.reseauElectrique.isThisTheActivator(ID_universel)) {
				ActionsF.reseauElectrique.desactiverCharge();
			}

		} else {
			zoneNoVirtDistance.SetActive (false);
		}
		majGraph(true);
	}

	public string getPassageNom()
	{
		return Territoire.getNom (getPassage ().type_secteur);
	}

	public void subirDegats(int degats)
	{
		// At zero, hp is clamped so it never goes negative; the tower is deactivated, starts
		// regenerating and ejects every guide inside it.
		hp -= degats;
		if (hp <= 0) {
			hp = 0;
			desactiver ();
			lancerRegeneration ();
           
            foreach (LyokoGuide g in LyokoGuide.liste) {
                if (g.INtour == true 
                    &&
                    g.id_UNIV_tourEntrable == ID_universel) {
                    g.sortir_tour();
                }
            }

		}
	}

	public void desactiverInhibiteurs()
	{
		inhbiteursActifs = false;
	}


	public static Tour getTourBy_IDsecteur_territoireName(uint IDDESECTEUR, string territoireNAME)
	{
		Tour res = null;
		foreach (Tour T in Tour.liste) {
			// Compares against Territoire.getNom, which returns the untranslated Nom rather than a
			// translated label.
			if (T.ID_de_secteur == IDDESECTEUR && Territoire.getNom (T.type_secteur) == territoireNAME) {
				res = T;
				break;
			}
		}
		return res;
	}

	public static List<Tour> getListeToursActives()
	{
		List<Tour> res = new List<Tour>();
		foreach (Tour T in Tour.liste) {
			if (T.activation != "lyoko") res.Add(T);
				
		}
		return res;
	}



	public void recreate()
	{

		// Only an unavailable tower is restored; its shader radius grows to 40 over 15 seconds.
		if (indispo) {
		

			indispo = false;
			listeDispo.Add(this);
			GetComponent<MeshRenderer> ().material.SetVector ("_centralspot2", new Vector4(1f, this.transform.parent.transform.localPosition.y + this.transform.localPosition.y, 1f, 1f));
			GetComponent<MeshRenderer> ().material.DOFloat (40, "_radius2", 15);
		}
	}

	public bool getIndispo ()
	{	
		return indispo;
	}

	public void detruire()
	{

		// raz sets indispo to false, so indispo must be set to true after it; reversing the order
		// would leave a destroyed tower marked available.
		raz ();
		GetComponent<MeshRenderer> ().material.SetVector ("_centralspot2", new Vector4(1f, this.transform.parent.transform.localPosition.y + this.transform.localPosition.y, 1f, 1f));
		// The shader radius animates to 65 over 10 seconds.
		GetComponent<MeshRenderer> ().material.DOFloat (65, "_radius2", 10);


        foreach (LyokoGuide g in LyokoGuide.liste)
        {
            if (g.INtour == true
                &&
                g.id_UNIV_tourEntrable == ID_universel)
            {
                g.sortir_tour();
            }
        }

        indispo = true;
		listeDispo.Remove(this);
	}

	public void creer_renforcer_Spectre(int campOrigine = 3)
	{
		spectre.creerRenforcer (campOrigine);
	}

	public Supercalculateurs getSupercalcuteur()
	{
		return Supercalculateurs.getSC (Numero_de_Supercalculateur);
	}

	/// <summary>
	/// Resets energy, holder, hp, inhibitors, regeneration and spectre; it marks the tower
	/// available but does not add it to listeDispo.
	/// </summary>
	public void raz()
	{
		energieProfile.raz ();
		desactiver();
		hp = hpMax;
		inhbiteursActifs = true;
		stopperRegeneration();
		indispo = false;
		blipPriseDeControle = false;
		if (spectre != null) {
			spectre.raz();
		}
	}

	public Tour getPassage()
	{
		territoirePassage = Territoire.getByID (type_secteur);
		int idTerr = 0;
		List<Territoire> territoiresDispo = new List<Territoire> ();
		// Candidates are the available territories of the lyoko world other than carthage, in list
		// order; idTerr records where this tower's own territory falls, and stays 0 if it is
		// absent.
		foreach (Territoire t in VarG.MV_lyoko.listeTerritoires) {
			if (t.getIndispo() == false && t != VarG.carthage) {
				if(t == Territoire.getByID (type_secteur))
					idTerr = territoiresDispo.Count;
				territoiresDispo.AddMany (t);
			}
		}
		if (territoiresDispo.Count > 1) {
			// Position 0 leads to the next territory and position 9 to the previous one, wrapping
			// to the last when at index 0. With one candidate or none, or position 0 at the end of
			// the list, the tower's own territory is kept. For example, with A, B and C available,
			// position 0 in B leads to C, and position 9 in A also leads to C.
			if (ID_de_secteur == 0) {
				//monter d'une position
				if(territoiresDispo.Count > idTerr + 1)
					territoirePassage = territoiresDispo [idTerr + 1];
			}
			else if (ID_de_secteur == 9) {
				if(idTerr == 0)
					territoirePassage = territoiresDispo [territoiresDispo.Count - 1];
				else
					territoirePassage = territoiresDispo [idTerr - 1];
			}
		}

		if (ID_de_secteur == 0) {
			// Position 0 arrives at the last tower of the target territory, position 9 at its
			// first.
			tourPassage = territoirePassage.listeTours [territoirePassage.listeTours.Count - 1];
		} else if (ID_de_secteur == 9) {
			tourPassage = territoirePassage.listeTours [0];
		}

		Debug.Log ("tourPassage.name" + tourPassage.name + " " + tourPassage.ID_universel);

		return tourPassage;
	}
}
