/*
 * Drives the DNA-correction window. affGraph shows one panel of graphListe at index 1, 3 or 5, or
 * a not-available text for any other index. tryToSolve checks each virtualized warrior: it must
 * stand in its correcting tower, and that tower must be neither KO nor under active inhibitors.
 * Eligible warriors go to corrigerStateOf, which picks the panel from the warrior's DNA state.
 * Every entry point requires etat to be animzoom2 and otherwise shows the not-initialised message.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ActionsGestionADN : ActionsF {
	public FGestionADNPrefab graph;
	public bool portrait11_Actif;
	public List<GameObject> graphListe = new List<GameObject>();
	public List<GameObject> buttonListe = new List<GameObject>();
	public List<GameObject> buttonActListe = new List<GameObject>();

    public ActionsGestionADN (string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    }

	public override void initialisation (FContentPrefab fenetreGameObject) {
		graph = fenetreGameObject.GetComponent<FGestionADNPrefab>();
		portrait11_Actif = false;
	}

	public override void onOpenStarted () {
		if (etat == Etat.animzoom2) {
			affGraph(0);
		} else {
			GameScene.gProcedures.msg_pas_init_sansNom();
		}
	}

	public override void onOpenFinished () {
	}

	public override void onCloseFinished () {
	}

	/// <summary>
	/// graphListe must hold at least six entries, since index 5 is read; all panels are hidden
	/// first so at most one stays visible.
	/// </summary>
	public void affGraph (int a) {
		if (etat == Etat.animzoom2) {
			foreach (GameObject zz in graphListe) {
				zz.SetActive(false);
			}
			if (a == 1 || a == 3 || a == 5) {
				graph.nonDispoTXT.SetActive(false);
				graphListe[a].SetActive (true);
				MAJ(a);
			} else {
				graph.nonDispoTXT.SetActive(true);
			}
		} else {
			GameScene.gProcedures.msg_pas_init_sansNom();
		}
	}

	public void corrigerStateOf (LyokoGuerrier LG) {
		// State 1 maps to panel 5, state 2 to panel 1 and state 3 to panel 3; any other state
		// leaves the panels as they are.
		if (LG.get_ADN_state() == 1) {
			affGraph(5);
		} else if (LG.get_ADN_state() == 2) {
			affGraph(1);
		} else if (LG.get_ADN_state() == 3) {
			affGraph(3);
		}
		if (!portrait11_Actif) {
			if (which_one_is_visible() == 1) {
				MAJ(which_one_is_visible());
			}
		}
	}

	public void callTour () {
		if (etat == Etat.animzoom2) {
			foreach (LyokoGuerrier LG in LyokoGuerrier.liste) {
				if (isAffCorrespondant(LG)) {
					ActionsF.superscan.afficherTour(LG.get_TourCorrectrice_ADN());
				}
			}
		}
	}

	/// <summary>
	/// True when the visible panel matches the warrior's DNA state: panel 5 with state 1, panel 3
	/// with state 3, and panel 1 with state 2 only if another virtualized warrior is also in state
	/// 2.
	/// </summary>
	public bool isAffCorrespondant (LyokoGuerrier LG) {
		bool conditionQqch = false;

		if (which_one_is_visible() == 5) { //rien_grand_ecran
			if (LG.get_ADN_state() == 1) {
				conditionQqch = true;
			}
		} else if (which_one_is_visible() == 1) { //1_grand_ecran
			if (LG.get_ADN_state() == 2) {
				bool partenaireVirt = false;
				foreach (LyokoGuerrier LG2 in LyokoGuerrier.liste) {
					if (LG2.isVirt() && LG2.get_ADN_state() == 2 && LG2 != LG) {
						partenaireVirt = true;
						break;
					}
				}
				if (partenaireVirt) {
					conditionQqch = true;
				}
			}
		} else if (which_one_is_visible() == 3) { //semi_ADN
			if (LG.get_ADN_state() == 3) {
				conditionQqch = true;
			}
		}
		return conditionQqch;
	}

	public void MAJ (int a) {

	}

	public int which_one_is_visible () {
		return 0;
	}

	public void tryToSolve () {
		if (ActionsF.gestionAdn.etat == Etat.animzoom2) {
			// Holds the first eligible state-2 warrior until a second arrives, since state-2
			// warriors are handled in pairs; e.g. with A, B and C eligible, A waits, B triggers A
			// and B, and C is left waiting.
			LyokoGuerrier LGenAttente = null;
			List<string> tourInadaptee = new List<string>();
			List<string> horsTour = new List<string>();
			bool corrige = false;
			foreach (LyokoGuerrier LG in LyokoGuerrier.liste) {
				if (LG.isVirt()) {
					if (LG.get_ADN_state() != 0) {
						LyokoGuide Lgg = LG.getGuide();
						if (Lgg.INtour) {
							Debug.Log("TRYtoSolve_LyokoGuide.getByID(LGuide).id_UNIV_tourEntrable : " + Lgg.id_UNIV_tourEntrable);
							if (Lgg.id_UNIV_tourEntrable == LG.get_TourCorrectrice_ADN()) {
								if (!(Tour.getByID(LG.get_TourCorrectrice_ADN())).isKo()) {
									if (!(Tour.getByID(LG.get_TourCorrectrice_ADN())).inhbiteursActifs) {
										Debug.Log("TRYtoSolve_tentative de correction de : " + LG.nom);
										if (LG.get_ADN_state() == 2) {
											if (LGenAttente == null) {
												LGenAttente = LG;
											} else {
												corrigerStateOf(LG);
												corrigerStateOf(LGenAttente);
												LGenAttente = null;
												corrige = true;
											}
										} else if (LG.get_ADN_state() == 3) {
											/* conditions pour lyoko : none */
										} else {
											corrigerStateOf(LG);
											corrige = true;
										}
									} else {
										MSG.aff("protectionInhib");
									}
								} else {
									MSG.aff("tourKoImpo");
								}
							} else {
								tourInadaptee.AddMany(LG.nom);
							}
						} else {
							horsTour.AddMany(LG.nom);
						}
					}
				}
			}
			// A warrior still waiting here had no partner, so the missing-warrior message and
			// anomaly are raised.
			if (LGenAttente != null) {
				MSG.aff("LGmanqueMelangeADN");
				ActionsAnomalie.executionMultiple("melangeADNmanqueLG");
			}
			// Names outside a tower or in the wrong tower are reported only when no correction
			// happened in this pass.
			if (!corrige) {
				foreach (string str in horsTour) {
					MSG.aff2(str + " " + MSG.getWord("pasDansTour"));
				}
				foreach (string str in tourInadaptee) {
					MSG.aff2(str + " " + MSG.getWord("tourADN_pas_adapt"));
				}
			}
		} else {
			GameScene.gProcedures.msg_pas_init_sansNom();
		}
	}
}
