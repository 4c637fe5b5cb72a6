/*
 * Manages the virtual-heart connection window. Opening starts the Carthage access procedure and,
 * once finished, sends the Carthage upkeep energy. Closing returns that energy, closes any map,
 * zoom, com-map or superscan window still tied to Carthage or tower 40, and ends the procedure.
 * execution is the guarded entry point, and fastconnexion sets fastCO before calling it; fastCO is
 * cleared on close.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsConnexionCoeurVirtuel : ActionsF {
	public FConnexionCoeurVirtuelPrefab graph;

	public EnergieNeeder energieProfile;

	public bool autoConnexion;

	public bool fastCO;

	public ActionsConnexionCoeurVirtuel(
		string REFfcp = "",
		float crdX = 0, float crdY = 0,
		string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false,
		int sizeX = 0, int sizeY = 0)
		: base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {}

	public override void initialisation (FContentPrefab fenetreGameObject) {
		// The other handlers read graph, so initialisation must run before them.
		graph = fenetreGameObject.GetComponent <FConnexionCoeurVirtuelPrefab>();

		// The needer starts at 0 and only receives energy in onOpenFinished.
		energieProfile = new EnergieNeeder ("co.virtual", 0);
		// The preference is stored as an int, and only the value 1 enables auto connection.
		autoConnexion = SavedPreferences.autoConnexionCoeurVirtuel.currentValue == 1;
	}

	public void majT () {
	}

	public override void onOpenStarted () {
		GameScene.gProcedures.carthageAccess.initialiser ();
	}

	public void fastconnexion () {
		fastCO = true;
		execution ();
	}

	public override void onOpenFinished () {

		// This sends the same amount that askForEnergie checked before opening.
		Camps.jeremie.energieMANAGER.sendTo (energieProfile, DepensesEnergetiques.connexionCarthage.maintien);
	}

	public override void onCloseStarted () {
		// The energy is given back before the dependent windows are closed.
		energieProfile.rendreEnergie (true, true);

		MSG.aff ("fermeAutoFconnexioncvLink");
		// The map window is closed only in state 1 or 2 and only while it shows the Carthage
		// sector.
		if (carteVirtuelle.etat == 1 || carteVirtuelle.etat == 2) {
			if (carteVirtuelle.secteurAff == VarG.carthage) {
				carteVirtuelle.fermer ();
			}
		}
		if (carthageElementZoom.etat == 1 || carthageElementZoom.etat == 2) {
			carthageElementZoom.fermer ();
		}
		foreach (ActionsComCarte _AC in ActionsComCarte.liste) {
			if (_AC.etat == 1 || _AC.etat == 2) {
				if (_AC.guideCible.territoire == VarG.carthage) {
					// This closes through ActionsComCarte.liste[numero], so each entry's numero
					// must equal its position in that list.
					ActionsComCarte.liste[_AC.numero].fermer ();
				}
			}
		}
		if (superscan.etat == 1 || superscan.etat == 2) {
			// Superscan is closed only while it displays tower ID 40.
			if (superscan.IDUniv_tour_aff == 40) {
				superscan.fermer ();
			}
		}

		GameScene.gProcedures.carthageAccess.terminer ();

		fastCO = false;
	}

	public void execution () {
		// The window opens only from the closed state and only with enough energy; otherwise one
		// of two messages is shown.
		if (etat == Etat.ferme) {
			if (askForEnergie ()) {
				ouvrir ();
			} else {
				MSG.aff ("pasAssezEnergie");
			}
		} else {
			MSG.affDEJAouvert (string.Empty);
		}
	}

	public override bool askForEnergie () {
		return Camps.jeremie.energieMANAGER.hasEnoughEnergie (DepensesEnergetiques.connexionCarthage.maintien);
	}

	public void verifScipioCode () {
	}

	/// <summary>
	/// When auto superscan is on, tower 40 is shown in superscan unless it is already activated by
	/// "lyoko".
	/// </summary>
	public void waitToexecut () {
		GameScene.gProcedures.carthageAccess.initialiser ();

		if (superscan.autoSuperscann) {
			if (!Tour.getByID (40).isActivatedBy ("lyoko")) {
				superscan.afficherTour (40);
			}
		}
	}
}
