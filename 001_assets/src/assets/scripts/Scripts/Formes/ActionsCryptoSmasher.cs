/*
 * Runs the crypto-smasher window, which unlocks satellite control. configurer(1) requires
 * satControl to be open and still locked and enough energy; it then sends the energy and starts
 * the prefab timer. endCalcul unlocks satControl, returns the energy, ends the procedure and
 * closes the window. Closing by any route returns the energy and stops the procedure.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Timers;

public class ActionsCryptoSmasher : ActionsF
{
	public FCryptoSmasherPrefab graph;

	/// <summary>
	/// Shared by every instance; 1 is the only value that leads to any action.
	/// </summary>
	public static int configurationID = 0;
	/// <summary>
	/// Cleared on each initialisation.
	/// </summary>
	static List <int> listeChiffres = new List<int> ();

	public static EnergieNeeder energieProfile;

	public ActionsCryptoSmasher(
		string REFfcp = "",
		float crdX = 0, float crdY = 0,
		string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false,
		int sizeX = 0, int sizeY = 0)
		: base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY){}
	
	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent <FCryptoSmasherPrefab>();
		listeChiffres.Clear ();

		energieProfile = new EnergieNeeder ("cryptosmasher", 0);
	}

	public override void onCloseStarted () {
		energieProfile.rendreEnergie (true, true);
		GameScene.gProcedures.cryptosmasher.stopper ();
	}
	public override void onOpenFinished () {
		GameScene.gProcedures.cryptosmasher.initialiser ();
	}

	public void configurer (int a) {
		// Any argument other than 1 is ignored without a message.
		if (a == 1) {
			if (ActionsF.satControl.etat == Etat.animzoom2) {
				if (!ActionsF.satControl.debloquage) {
					if (askForEnergie ()) {
						Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.cryptoSmasher.maintien);
						configurationID = a;
						calculer ();
					} else {
						MSG.aff ("pasAssezEnergie");
					}
				} else {
					MSG.aff ("controleSatDejaDebloq");
				}
			} else {
				MSG.aff ("controleSatPasOuvert");
			}
		}
	}

	public void calculer () {
		// Any existing timer is stopped before startTimer, so a repeated call does not leave the
		// old timer running.
		if (graph.myTimer != null) {
			graph.myTimer.Stop ();
		}
		graph.startTimer ();
	}

	public override bool askForEnergie () {
		return Camps.jeremie.energieMANAGER.hasEnoughEnergie (DepensesEnergetiques.cryptoSmasher.maintien);
	}

	public void endCalcul () {
		if (configurationID == 1) {
			ActionsF.satControl.debloquer ();
		}
		// fermer below also runs onCloseStarted, which calls rendreEnergie and stopper again.
		energieProfile.rendreEnergie (true, true);
		graph.myTimer.Stop ();
		GameScene.gProcedures.cryptosmasher.terminer ();
		fermer ();
	}
}
