/*
 * Manages one window per overvehicle. initialisation gives the first three windows the names
 * overbike, overboard and overwing, and links each to its vehicle and an energy profile. execution
 * opens the window for a virtualised warrior when energy allows and no driver is set. On open the
 * vehicle materialises, starting energy upkeep and creating a guide at the warrior's position,
 * unless it is in Carthage outside a vehicle zone. utilisateurListe holds the driver and then the
 * passenger, and dematerialiser releases them, returns energy and resets the link flags.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class ActionsOvervehicule : ActionsF {

	public FOvervehiculePrefab graph;
	public int numero;
	public LyokoGuerrier LGRef;

	
	public uint pv;
	public EnergieNeeder energieProfile;
	public Overvehicule link;
	public string nom = "";

	public List<string> utilisateurListe = new List<string>();

	public ActionsOvervehicule (string REFfcp= "", float crdX= 0.0f, float crdY= 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX= 0, int sizeY= 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {

	}

	public static List<ActionsOvervehicule> liste = new List<ActionsOvervehicule>();
	private static List<string> namesAtInit = new List<string>();
 
	public override void initialisation(FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FOvervehiculePrefab>();
		// The name list is rebuilt on every call and indexed by the window count, so the first
		// window becomes overbike, the second overboard and the third overwing; a fourth window
		// before razAll would index past the list.
		namesAtInit.Clear();
		namesAtInit.AddMany("overbike", "overboard", "overwing");

		numero = liste.Count;
		nom = namesAtInit[numero];
		liste.Add(this);
		link = Overvehicule.getByName(nom);

		energieProfile = new EnergieNeeder(nom, 0, "");
	}

	public static void razAll () {
		liste.Clear();
	}

	public static ActionsOvervehicule getByName (string nomVehicule) {
		// Returns null when no window has that name.
		ActionsOvervehicule ret = null;
		foreach (ActionsOvervehicule e in liste) {
			if (e.nom == nomVehicule) {
				ret = e;
				break;
			}
		}
		return ret;
	}

	public void reduireAgrandir_checkSound () {		
	}

	public override void onOpenStarted() {
	}
	public override void onCloseFinished () {
	}

	public static void faireSon () {
	}

	public override void onOpenFinished () {
		link.canMaterialize = true;
		// In Carthage outside a vehicle zone the vehicle is blocked: anomaly windows open, and
		// endAnimMater skips materialisation, which leaves materialisation_en_cours set.
		if (LGRef.getGuide().territoire == VarG.carthage && !LGRef.getGuide().isInZoneForVehicle()) {
			link.canMaterialize = false;
			ActionsAnomalie.executionMultiple("overvehicle");
			MSG.aff2(MSG.getWord("Mmater") + " " + nom);
		} else {
			link.canMaterialize = true;
			MSG.aff2(MSG.getWord("Mmater") + " " + nom);

		}
		link.materialisation_en_cours = true;
		
		endAnimMater();
	}

	public void endAnimMater() {
		if (link.canMaterialize) {
			link.materialisation = true;
			// A fresh vehicle starts at 5 pv; energy upkeep begins and a guide named after the
			// vehicle appears at the warrior's coordinates.
			pv = 5;
			link.materialisation_en_cours = false;
			Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.overvehicule.maintien);
			LyokoGuide.create(nom, CRDManager.c(LGRef), 0);
			ActionsF.carteVirtuelle.locstart(CRDManager.c(nom), false);
		}
	}

	private void endAnimDemater() {
		fermer();
		link.dematerialisation_en_cours = false;

	}
	public bool conducteurExistant() {
		if (utilisateurListe.Count > 0) { 
			return true;
		} else {
			return false;
		}
	}  

	public void giveConducteur (string a) {
		// Slot 0 is the driver and slot 1 the passenger; givePassager on an empty list adds at
		// slot 0, where majTXT labels it as driver.
		if (utilisateurListe.Count > 0)
			utilisateurListe[0] = a;
		else
			utilisateurListe.Add(a);
		majTXT();
	}

	public void givePassager (string a) {
		if (utilisateurListe.Count > 1)
			utilisateurListe[1] = a;
		else
			utilisateurListe.Add(a);
		majTXT();
	}

	public void leavePersonnage (string b) {
		// Remove takes the first match, so removing the driver moves the passenger into slot 0.
		utilisateurListe.Remove(b);
		majTXT();
	}
	
	public void majTXT () {
		graph.utilisateur.text = "";
		for (int i = 0; i < utilisateurListe.Count; i++) {
			graph.utilisateur.text += " ";
			if (i == 0) {
				graph.utilisateur.text += MSG.getWord("conducteur") + " : ";
			} else if (i == 1) {
				graph.utilisateur.text += MSG.getWord("passager") + " : ";
			}
			   graph.utilisateur.text += utilisateurListe[i];
		}
	}
	
	public void leaveAllConducteur() {
		for (int i = 0; i < utilisateurListe.Count; i++) {
			// 999 means no guide was found. Each occupant's guide drops the vehicle, then the
			// vehicle's own guide is devirtualised.
			int cible = LyokoGuide.identifierGuide(utilisateurListe[i]);
			if (cible != 999) {
				Debug.Log("...suppression " +LyokoGuide.getByID(cible).nom);
				LyokoGuide.getByID(cible).supprimer_vehicule();
			}
		}
		int target = LyokoGuide.identifierGuide(nom);
		if (target != 999) {
			Debug.Log("...devirtualisation lyokoguide " + nom);
			LyokoGuide.getByID(target).devirtualiser();
		}

		utilisateurListe.Clear();
		majTXT();
	}
	
	public string getConducteur() {
		// Throws on an empty list, so check conducteurExistant first.
		return utilisateurListe[0];
	}


	public void dematerialiser (bool rvlp) {
		Debug.Log("..délink.materialisation " + nom);
		// Acts only on a materialised or blocked vehicle that is not already dematerialising. rvlp
		// resets every flag at once. Otherwise a blocked vehicle closes its window and is
		// unblocked, while a normal one is marked dematerialising until endAnimDemater closes it.
		if (link.isMater() || !link.canMaterialize) {
			if (link.dematerialisation_en_cours == false) {
					if (link.canMaterialize) {
						leaveAllConducteur();
						energieProfile.rendreEnergie(true, true);
					}
				if (rvlp) {
					onOpenStarted();
					link.materialisation = false;
					link.materialisation_en_cours = false;
					link.dematerialisation_en_cours = false;
					pv = 0;
				} else {
					MSG.aff2(MSG.getWord("Mdemater") + " " + nom);
					link.materialisation = false;
					link.materialisation_en_cours = false;
					pv = 0;
					if (link.canMaterialize == false) {
						fermer();
						link.canMaterialize = true;
					} else {
						link.dematerialisation_en_cours = true;
					}
				}
			}
		}		
	}

	public override bool askForEnergie () {
		return Camps.jeremie.energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.overvehicule.maintien);
	}

	public void execution (string nomLG) {
		if (etat == Etat.ferme) {
			if (askForEnergie()) {
				if (!conducteurExistant()) {
						LGRef = LyokoGuerrier.getByName (nomLG);
						if (LGRef.isVirt ()) {
							ouvrir();
						} else {
							MSG.aff2(nomLG + " " + MSG.getWord("pasVirt") + ", " + nom + " " + MSG.getWord("pasMater"));
						}
				}
			} else {
				MSG.aff("pasAssezEnergie");
			}
			// Shown on every call while the window is closed, whatever the earlier checks decided.
			MSG.aff("impoInterfaceUtilisation");
		} else {
			MSG.affDEJAinit(nom);
		}
	}
}
