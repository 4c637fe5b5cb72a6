/*
 * Drives the Lyoko connection window and its 3D grid. Opening shows the grid and camera and snaps
 * the visuals to match etatConnexion. connexion(true) checks and sends energy and restarts the
 * prefab's "coroutineTimer"; connexion(false) reverses the visuals and, if connected, returns
 * energy and closes the windows that need the connection. animConnexionFinished, fastconnexion and
 * connexionObligatoire_et_Directe set etatConnexion and trigger auto superscan. Closing the window
 * keeps etatConnexion; only raz or a disconnect clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionsConnexionLyoko : ActionsF {
	public FConnexionLyokoPrefab graph;

	public bool etatConnexion;

	public bool autoConnexion;

	public int index;

	public EnergieNeeder energieProfile;

	public ActionsConnexionLyoko(
		string REFfcp = "",
		float crdX = 0, float crdY = 0,
		string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false,
		int sizeX = 0, int sizeY = 0)
		: base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {}

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent <FConnexionLyokoPrefab>();

		energieProfile = new EnergieNeeder ("co.lyoko", 0);
		autoConnexion = SavedPreferences.autoConnexionLyoko.currentValue == 1;

		// The grid and its camera are found by scene object name and stay hidden until the window
		// opens.
		graph.grille = GameObject.Find ("grillesConnexion3D");
		graph.camGrille = GameObject.Find ("Camera_GrilleConnexion").GetComponent <Camera>();
		graph.grille.SetActive (false);
		graph.camGrille.gameObject.SetActive (false);
	}

	public override void onOpenStarted () {
		graph.carreaux.relatedAudioSource = audioSourceFenetre;

		graph.grille.SetActive (true);
		graph.camGrille.gameObject.SetActive (true);
		// A normalized time of 1 jumps to the clip's last frame, so reopening shows the settled
		// state without replaying the animation.
		if (etatConnexion) {
			graph.carreaux.Complete (false);
			graph.toile.Complete (false);
			graph.grille.GetComponent <Animator>().Play ("grillesConnexionAnim", -1, 1);
		} else {
			graph.carreaux.Raz (false);
			graph.toile.Raz (false);
			graph.grille.GetComponent <Animator>().Play ("grillesConnexionAnimReverse", -1, 1);
		}
	}

	public override void raz () {
		etatConnexion = false;
	}

	public override void onCloseStarted () {
		// Stopping the coroutine cancels any connection animation in progress; etatConnexion is
		// left unchanged.
		index = 0;
		graph.StopCoroutine ("coroutineTimer");
	}

	public override void onCloseFinished () {
		graph.grille.SetActive (false);
		graph.camGrille.gameObject.SetActive (false);
	}

	public override bool askForEnergie () {
		return Camps.jeremie.energieMANAGER.hasEnoughEnergie (DepensesEnergetiques.connexionLyoko.maintien);
	}
	
	public void animConnexionFinished () {
		etatConnexion = true;
		superscan.autoSuperscanOnConnect ();
		// Unlike onOpenStarted, this plays the grid animation from time 0.
		MSG.aff2 (MSG.getWord ("connexionLyoko") + " " + MSG.getWord ("terminer"));
		graph.toile.Complete (true);
		graph.grille.GetComponent <Animator>().Play ("grillesConnexionAnim", -1, 0);
		audioSourceFenetre.PlayOneShot (BanqueSonore.Instance.sonConnectLyoko);
	}

	public void connexionObligatoire_et_Directe () {
		// This sends energy without calling askForEnergie, so it does not check the reserve.
		Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.connexionLyoko.maintien);
		etatConnexion = true;
		superscan.autoSuperscanOnConnect ();
	}

	public void fastconnexion () {
		MSG.aff2 ( MSG.getWord ("connexionLyoko") + " " + MSG.getWord ("commencer"));
		Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.connexionLyoko.maintien);
		etatConnexion = true;
		superscan.autoSuperscanOnConnect ();
		MSG.aff2(MSG.getWord ("connexionLyoko") + " " + MSG.getWord ("terminer"));
	}

	public void connexion (bool onOFF) {
		// A connect request while already connected reaches the else branch, where !onOFF is
		// false, so nothing happens.
		if (onOFF && !etatConnexion) {
			// A connection can only start while the window is in state 1 or 2.
			if (etat == 1 || etat == 2) {
				if (askForEnergie ()) {
					index = 0;
					MSG.aff2 (MSG.getWord ("connexionLyoko") + " " + MSG.getWord ("activ"));
					// Stopping before starting keeps two timers from running together.
					graph.StopCoroutine ("coroutineTimer");
					graph.StartCoroutine ("coroutineTimer");
					Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.connexionLyoko.maintien);
				} else {
					MSG.aff ("pasAssezEnergie");
				}
			}
		} else {
			if (!onOFF) {
				// The visuals are reset only while the window is shown; the energy and state
				// cleanup below runs either way.
				if (etat == 1 || etat == 2) {
					graph.StopCoroutine ("coroutineTimer");
					graph.carreaux.Raz (true);
					graph.toile.Raz (true);
					graph.grille.GetComponent <Animator>().Play ("grillesConnexionAnimReverse", -1, 0);
				}
				if (etatConnexion) {
					energieProfile.rendreEnergie (true, true);

					if (BarreTransfert.moved) {
						BarreTransfert.deplacementbarretransf ();
					}
					// The disconnect sound plays only when connexionLyoko is in animzoom2.
					if (connexionLyoko.etat == Etat.animzoom2) {
						audioSourceFenetre.PlayOneShot (BanqueSonore.Instance.sonDeconnectLyoko);
					}
					ActionsF.closeByLyokoDeconnexion ();
					MSG.aff2 (MSG.getWord ("connexionLyoko") + " " + MSG.getWord ("desactiv"));
				}
				// Reset even when not connected, so a disconnect request always leaves the state
				// at false and index at 0.
				etatConnexion = false;
				index = 0;
			}
		}
	}
}
