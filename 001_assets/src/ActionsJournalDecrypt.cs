/*
 * Runs the journal decryption. verifDecryptageLancement checks the request and calls startDecrypt,
 * which reserves the tower owner's energy, starts the prefab timer and opens the Hopper journal.
 * Each timer tick calls onDecryptTime, which raises decryptageTaux toward 100. stopDecryptage and
 * raz stop the timer and return the energy through energieProfile.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// CEUX-CI SONT DANS: "GameScene"/"Fen_journalDecrypt"/"FenetreContent"/"SwitcherSinplifier"/"ContenuElements"
/// </summary>
public class ActionsJournalDecrypt : ActionsF {
	public FJournalDecryptPrefab graph;
	public int decryptageTaux;
	public int tourDecryptage_IDuniv = -1;
    public MainTimer TDecryptage = new MainTimer(10);
    public EnergieNeeder energieProfile;

    public ActionsJournalDecrypt (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FJournalDecryptPrefab>();
		energieProfile = new EnergieNeeder("decryptage");
	}

	/// <summary>
	/// Acts only when a tower is set and progress is above zero, then clears progress, the XANA
	/// clone flag and the tower before returning energy.
	/// </summary>
	public override void raz () {
		if (tourDecryptage_IDuniv != -1 && decryptageTaux > 0) {
			decryptageTaux = 0;
			Camps.xana.used_clonePoly_ParDecryptage = false;
			tourDecryptage_IDuniv = -1;
			graph.coroutineTIMERdecryptage.Stop();
			energieProfile.rendreEnergie(true);
		}
	}

	public void stopDecryptage () {
		if (graph.coroutineTIMERdecryptage != null) {
			graph.coroutineTIMERdecryptage.Stop();
		}
		energieProfile.rendreEnergie(true);
		// Energy is returned on every call, but the window is closed only when etat is 1 or 2.
		if (etat == 1 || etat == 2) {
			fermer();
		}
	}

	public override void onCloseStarted () {
		stopDecryptage();
	}

    public override void onCloseFinished () {
    }

	public override void onOpenStarted () {
		maj();
	}

	public override void onOpenFinished () {
	}

	void check100 () {
	}

	public void maj () {
		if (decryptageTaux >= 100) {
			check100();
			graph.coroutineTIMERdecryptage?.Stop();
		}
	}

	void startDecrypt (Tour t) {
		Camps.getByName(t.activation).energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.decryptageJournal.maintien);
		graph.startTimer();
		ActionsF.journalHopper.execution();
		Camps.xana.responseActivationTour();
	}

	public bool verifDecryptageLancement() {
		bool lance = false;
		// Checks run in order: not already at 100, an active tower of jeremie, a tower ID set, the
		// tower still owned by jeremie with the timer idle, no active inhibitors, then enough
		// energy; each failure shows its own message and returns false.
		if (decryptageTaux != 100) {
			if (Tour.isThereActive("jeremie")) {
				set_Tour_Decryptage(Tour.returnActive("jeremie"));
				if (tourDecryptage_IDuniv != -1) {
					Tour t = Tour.getByID(tourDecryptage_IDuniv);
					if (t.activation == "jeremie" && !graph.coroutineTIMERdecryptage.IsRunning) {
						if (!t.inhbiteursActifs) {
							decryptageTaux = 0;
							Camps.xana.used_clonePoly_ParDecryptage = false;
							if (Camps.getByName(t.activation).energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.decryptageJournal.maintien)) {
								startDecrypt(t);
								lance = true;
							} else {
								MSG.aff("pasAssezEnergie");
							}
						} else {
							MSG.aff("protectionInhib");
						}
					} else {
						MSG.aff("decryptDejaStart");
					}
				} else {
					MSG.aff("aucuneTourForDecrypt");
				}
			} else {
				MSG.aff("aucuneTourForDecrypt");
			}
		} else {
			MSG.aff("decryptDejaEffect");
		}
		return lance;
	}

	public void set_Tour_Decryptage (int IDuniv) {
		tourDecryptage_IDuniv = IDuniv;
	}

	public void onDecryptTime () {
		if (tourDecryptage_IDuniv != -1) {
			if (Tour.getByID(tourDecryptage_IDuniv).isActivatedBy("jeremie") || Tour.getByID(tourDecryptage_IDuniv).isActivatedBy("hopper")) {
				// While jeremie owns the tower, progress rises by 1 per tick and from 75 onward
				// each tick has Camps.hopper activate it; while hopper owns it each tick adds 2.
				decryptageTaux++;
				if (!Tour.getByID(tourDecryptage_IDuniv).isActivatedBy("hopper")) {
					if (decryptageTaux >= 75) {
						Camps.hopper.activerTour(tourDecryptage_IDuniv, false);
					}
				}else {
					decryptageTaux++;
				}
				// 99 is bumped to 100, e.g. under hopper 97 plus 2 gives 99, which becomes 100 in
				// the same tick.
				if (decryptageTaux == 99) {
					decryptageTaux = 100;
				}
				maj();
			} else {
				stopDecryptage();
			}
		} else {
			if (decryptageTaux >= 100) {
				maj();
			}
			stopDecryptage();
		}
	}
}
