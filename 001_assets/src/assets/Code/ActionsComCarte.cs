/*
 * Drives the per-warrior command card window. openFor picks or reuses a card by warrior name,
 * changerID binds it to that warrior's guide, and the open and close callbacks inherited from
 * ActionsF animate the card and choose which menu shows. Button presses from the three menus come
 * back through BTN and BTNcross, which either choose combat targets or set movement objectives and
 * tower actions on guideCible. chosenSMenu remembers which secondary list is on screen.
 * updateTimerFromLG refreshes the blocking panel, stats and menu texts while the window is in
 * state 1 or 2, and static fields hold the card registry and a window lock shared by all cards.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class ActionsComCarte : ActionsF {

	public FComCartePrefab graph;

	public bool btnaction3ONOFF;

	/// <summary>
	/// Index of this card in liste, set in the constructor; identifier returns it.
	/// </summary>
	public int numero;
	/// <summary>
	/// Shared by every card: lockGlobal, ordreCartesLOCK and mainFenetre are reset together by
	/// initialisation and razLock, and set by organiserFenetres.
	/// </summary>
	public static bool lockGlobal;
	/// <summary>
	/// Name of the warrior the card is bound to; an empty string marks a free card that openFor may
	/// claim.
	/// </summary>
	public string nom = "";
	private CarteGraph cg;

	public static int mainFenetre;
	/// <summary>
	/// Guide of the bound warrior, set by changerID; several handlers read it without a null check,
	/// so it must be bound before the window opens.
	/// </summary>
	public LyokoGuide guideCible;
	public SecondaryMenu chosenSMenu; //On garde ce truc en sauvegarde pour voir le chemin parcouru
	public bool inSecondaryMenu = false;

	public ActionsComCarte (string REFfcp= "", float crdX= 0.0f, float crdY= 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX= 0, int sizeY= 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
		// numero is read before the add, so the first card gets 0 and the second gets 1, matching
		// their positions in liste.
		numero = liste.Count;
		liste.AddMany(this);
	}

	public static List<ActionsComCarte> liste = new List<ActionsComCarte>();
	public static List<ActionsComCarte> ordreCartesLOCK = new List<ActionsComCarte>();
	public static float menuAnimSpeed = 0.2f;

	/// <summary>
	/// Resets the shared lock state the same way razLock does, so initialising any card clears the
	/// lock for all of them; then it creates the stat display and gives each menu a back-reference
	/// to this card.
	/// </summary>
	public override void initialisation(FContentPrefab fenetreGameObject) {

		graph = fenetreGameObject.GetComponent<FComCartePrefab>();
		lockGlobal = false;
		ordreCartesLOCK = new List<ActionsComCarte>();
		mainFenetre = 0;
		cg = graph.addCG();

		graph.menuPrincipal.initialisation(this);
		graph.menuSecondaire.initialisation(this);
		graph.menuSecondaireD.initialisation(this);

		graph.avantages.text = "";
		graph.infoAttaques.gameObject.SetActive(false);
	}

	/// <summary>
	/// No bounds check: a must lie between 0 and liste.Count-1.
	/// </summary>
	public static ActionsComCarte getByID (int a) { return liste[a]; }

	public static void openFor (string nomLG, bool withErrorMessage = true) {
		
		// Does nothing unless the name is non-empty, belongs to a Lyoko warrior and that warrior
		// is virtualised. A card already bound to the name is reused; only when the scan reaches
		// the last card without a match does it fall back to the first free card. If every card
		// holds another name, or liste is empty, nothing opens.
		if (nomLG != "" && LyokoGuerrier.isLyokoGuerrier(nomLG) && LyokoGuerrier.getByName(nomLG).isVirt()) {
			for (int i = 0; i < liste.Count; i++) {

				if (nomLG == getByID(i).nom) {
					getByID(i).changerID(nomLG);
					getByID(i).execution(withErrorMessage);
					break;
				} else if (i == liste.Count-1) {


					foreach (ActionsComCarte el in liste) {
						if (el.nom == "") {
							el.changerID(nomLG);
							el.execution(withErrorMessage);
							break;
						}
					}
				}
			}
		}
	}

	public override void onOpenFinished() {
		// Restores the annex to full scale before its opening animation, then refreshes the
		// portrait for the current nom.
		graph.annexe.transform.localScale = new Vector3(1, 1, 1);

		graph.carteanim.gameObject.SetActive(true);
		graph.annexe.anim.Play("annexeCarteOpen");

		majImage();
	}


	public override void onCloseStarted() {
        graph.annexe.anim.Play("annexeCarteClose");
	}


	public void buttonClickedConfirm() {
		graph.comGauges.Play("comGaugeAnm");
	}

	public override void onCloseFinished() {
		// Clearing nom on close frees the card for openFor's fallback search; guideCible is left
		// as it was.
		razID ();
	}
	public override void onOpenStarted() {

		// The block check runs first so the panel state is current before the menus are chosen.
		// Inside a tower the secondary menu opens directly with chosenSMenu set to actions, so BTN
		// treats its buttons as tower actions; elsewhere the main menu shows.
		verifAffichage_blocs ();
		checkDevirtMortelle ();
		if (!guideCible.INtour) {
			graph.menuPrincipal.affichage(false);
			graph.menuSecondaire.desaffichage(false);
			graph.menuSecondaireD.desaffichage(false);
		} else {
			chosenSMenu = SecondaryMenu.actions;
			graph.menuPrincipal.desaffichage(false);
			graph.menuSecondaire.affichage(false);
			graph.menuSecondaireD.desaffichage(false);
		}
	}
	public void BTNcross (TypeMenu typeM, TypeButtonAction buttonAction) {
		// A cross on the main menu drops the guide's current objective; a cross on retrieve data
		// inside a tower, while retrieving, stops the retrieval.
		if (typeM == TypeMenu.principal) {
			guideCible.deleteObjectif();
		}
		if (buttonAction == TypeButtonAction.retrieveData && guideCible.INtour && guideCible.isRetrievingData) {
			guideCible.isRetrievingData = false;
		}
	}

	public void BTN (TypeMenu typeM, int index, TypeButtonAction buttonAction) {
		// Two modes: when in combat and not waiting for a turn, buttons pick attacks and targets.
		// Otherwise, including in combat while waiting, they pick movement objectives and tower
		// actions.
		if (guideCible.en_combatEnCours && !guideCible.attendsBattleTurn) {
			if (typeM == TypeMenu.principal) {
				switch (index) {
				case 0:
				chosenSMenu = SecondaryMenu.cibleEnnemis;
				// Selections 0 and 1 both aim at one enemy. With exactly one candidate it is
				// targeted at once and the secondary menu is skipped, so one enemy left means one
				// click attacks it.
				guideCible.currentCombatScene.typeCombatSelection = 0;
				if (guideCible.currentCombatScene.battleG_potentialEnemyTarget.Count == 1) {
					guideCible.currentCombatScene.targetFromComCard (guideCible.currentCombatScene.battleG_potentialEnemyTarget[0]);

				} else {
					graph.menuSecondaire.affichage(true);
				}
				break;
				case 1:
				chosenSMenu = SecondaryMenu.cibleEnnemis;

				guideCible.currentCombatScene.typeCombatSelection = 1;
				if (guideCible.currentCombatScene.battleG_potentialEnemyTarget.Count == 1) {
					guideCible.currentCombatScene.targetFromComCard (guideCible.currentCombatScene.battleG_potentialEnemyTarget[0]);

				} else {
					graph.menuSecondaire.affichage(true);
				}
				break;
				case 2:
				// Selection 2 needs no target choice.
				guideCible.currentCombatScene.typeCombatSelection = 2;
				guideCible.currentCombatScene.targetEverybody();
				break;
				case 3:
				guideCible.currentCombatScene.typeCombatSelection = 3;
				chosenSMenu = SecondaryMenu.cibleAllies;
				graph.menuSecondaire.affichage(true);
				break;
				}
			} else if (typeM == TypeMenu.secondaire) {
				switch (chosenSMenu) {
				case SecondaryMenu.cibleAllies:
				case SecondaryMenu.cibleEnnemis:
				// index is the row in the secondary menu and must match the order of the target
				// list that menu was built from.
				if (chosenSMenu == SecondaryMenu.cibleEnnemis) {
					guideCible.currentCombatScene.targetFromComCard (guideCible.currentCombatScene.battleG_potentialEnemyTarget[index]);
				} else {
					guideCible.currentCombatScene.targetFromComCard (guideCible.currentCombatScene.battleG_potentialAllyTarget[index]);
				}
				break;
				}
			}

		} else {
			if (typeM == TypeMenu.principal) {
				// The main menu is hidden before the switch, whatever the index.
				graph.menuPrincipal.desaffichage(true);
				switch (index) {
				case 0:
					chosenSMenu = SecondaryMenu.emplacement;
					graph.menuSecondaireD.affichage(true);
					break;
				case 1:
					chosenSMenu = SecondaryMenu.lyokowarriors;
					graph.menuSecondaire.affichage(true);
                    break;
				case 2:
					chosenSMenu = SecondaryMenu.monsters;
					graph.menuSecondaire.affichage(true);
					break;
				case 3:
					chosenSMenu = SecondaryMenu.overvehicules;
					graph.menuSecondaire.affichage(true);

					break;
				case 4:
					chosenSMenu = SecondaryMenu.actions;
					graph.menuSecondaire.affichage(true);
					break;
				case 5:
					// Strategies open only when GameScene allows them.
					if (GameScene.strategiesAvailable) {
						chosenSMenu = SecondaryMenu.strategies;
						graph.menuSecondaire.affichage(true);
					}
					break;
				}
			}
			if (typeM == TypeMenu.secondaire || typeM == TypeMenu.secondaireD) {
				switch (chosenSMenu) {
				case SecondaryMenu.emplacement:
					// index maps straight into the territory's location list.
					guideCible.setObjectif(guideCible.territoire.listeEmplacements[index]);
					break;

				case SecondaryMenu.lyokowarriors:
				case SecondaryMenu.monsters:
				case SecondaryMenu.overvehicules:
					List<LyokoGuide> l;

					// The list is rebuilt here with the same type filter the menu shows, so index
					// must refer to the same ordering.
					if (chosenSMenu == SecondaryMenu.lyokowarriors) {
						l = LyokoGuide.GetAllLgIn(guideCible.territoire, LgTypes.LyokoGuerrier, guideCible);

					} else if (chosenSMenu == SecondaryMenu.monsters) {
						l = LyokoGuide.GetAllLgIn(guideCible.territoire, LgTypes.Monstre, guideCible);

					} else {
						l = LyokoGuide.GetAllLgIn(guideCible.territoire, LgTypes.Overv, guideCible);
					}
					guideCible.setObjectif(l[index]);
					break;
				case SecondaryMenu.actions:
					// Tower actions are chosen by the button's action type, not by its index.
					switch (buttonAction) {
						case TypeButtonAction.entrerTour :
							guideCible.entrer_tour();
						break;
						case TypeButtonAction.sortirTour :
							guideCible.sortir_tour();
						break;
						case TypeButtonAction.changeSector :
							guideCible.changer_territoire(false);
						break;
						case TypeButtonAction.retrieveData :
							guideCible.agirTour (ActionTour.retrieveData);
						break;
						case TypeButtonAction.codeLyoko :
							guideCible.agirTour (ActionTour.codeLyoko);
						break;
						case TypeButtonAction.codeEarth :
							guideCible.agirTour (ActionTour.codeEarth);
						break;
						default: break;
					}
				break;

				default: break;
				}

				// Inside a tower the actions menu stays open for further actions; elsewhere the
				// card goes back to the main menu.
				if (!guideCible.INtour) {
					quitMenuSecondaire();
				}
			}
		}
	}

	public void quitMenuSecondaire () {
		graph.menuSecondaire.desaffichage(true);
		graph.menuSecondaireD.desaffichage(true);
		graph.menuPrincipal.affichage(true);
	}
	public static void razLock () {
		lockGlobal = false;
		ordreCartesLOCK = new List<ActionsComCarte>();
		mainFenetre = 0;
	}

	public void faireSon () {

	}

	public static void organiserFenetres (int new_main_fenetre = 0, bool displayMessage = false) {

		// lockGlobal only ever becomes true here; the order list is emptied and the given window
		// becomes the main one.
		if (!lockGlobal) {
			lockGlobal = true;
		}
		ordreCartesLOCK = new List<ActionsComCarte>();
		mainFenetre = new_main_fenetre;
		if (displayMessage) {
			MSG.aff("rassemblementAC");
		}
	}

	/// <summary>
	/// Only clears each card's btnaction3 flag; the cards stay in liste.
	/// </summary>
	public static void deleteAll () {
		foreach (ActionsComCarte e in liste) {
			e.btnaction3set(false);
		}
	}

	public void majTimerJauge () {
		if (!guideCible.en_combatEnCours) {

			// The gauge is scaled by 1/100 for the image fill, so a 0 to 100 gauge goes from empty
			// to full; the label shows the floored value.
			graph.carteanim.timerJauge.fillAmount = guideCible.getSuperVitesseJauge()/100;
			graph.carteanim.timerTxt.text = "" + Mathf.FloorToInt(guideCible.getSuperVitesseJauge());
		}
	}

	public void AFFbattleMenu() {
		graph.menuPrincipal.affichage(false);
	}

	/// <summary>
	/// Shows the blocking panel with the given text and hides all three menus, so no menu buttons
	/// are visible while blocked.
	/// </summary>
	public void afficherblocTXT(string texte) {

		graph.blocTXT.text = texte;
		if (!graph.bloc.activeSelf) {
			graph.bloc.SetActive(true);
		}
		graph.menuPrincipal.desaffichage(false);
		graph.menuSecondaire.desaffichage(false);
		graph.menuSecondaireD.desaffichage(false);
	}

	public void verifAffichage_blocs () {
		// Only warrior guides are checked. Conditions are tested in priority order, and the first
		// match sets the panel text: falling, attacking, tower transition, then the warrior's own
		// states. Falling switches the symbol to the alert sprite at animator speed 8, and only
		// the general branch puts it back to audio at speed 1.
		if (guideCible != null && guideCible.lgType == LgTypes.LyokoGuerrier) {
			graph.carteanim.MAJ_modificateur(guideCible.blocageATT);
			LyokoGuerrier bcgRef = LyokoGuerrier.getByName(guideCible.nom);
			if (guideCible.enChute) {
				afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocChute"));

				graph.symbole.GetComponent<Image>().sprite = graph.symbAlerte;
				graph.symbole.GetComponent<Animator>().speed = 8;
			} else if (guideCible.en_combatEnCours && guideCible.isAttacking) {
				// The attack name comes from the card's own nom list at the current combat
				// selection, so selection 1 shows the second attack.
				afficherblocTXT (MSG.getWord("verbeutilise") + " " + RefLyokoLife.@get(nom).attaquesListe[guideCible.currentCombatScene.typeCombatSelection]);
			} else if (guideCible.transitionTour) {
				afficherblocTXT (" ... ");
			} else {
				graph.symbole.GetComponent<Image>().sprite = graph.symbAudio;
				graph.symbole.GetComponent<Animator>().speed = 1;

				if (bcgRef.attendsDevirt_mission) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocAttendsDevirt"));
				} else if (bcgRef.isInconscient()) {
					afficherblocTXT (bcgRef.getInconscientMSG());
				} else if (bcgRef.isInTransporteur()) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocTransporteur"));
				} else if (bcgRef.controleXana) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocXanaControl"));
				} else if (guideCible.paralysie) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocParalysie"));
				} else if (guideCible.en_combatEnCours && bcgRef.get_ADN_state() == ADN_state.ADN_DevirtMortelle_ACTIVE) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocConfusion"));
				} else if (guideCible.en_combatEnCours && guideCible.attendsBattleTurn) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("attenteTour"));
				} else if (guideCible.en_combatEnCours && guideCible.blocageATT == 2) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocSupersmoke"));
				} else if (guideCible.en_combatEnCours && guideCible.blocageATT == 4) {
					afficherblocTXT (guideCible.nom + " " + MSG.getWord("blocGel"));
				} else {
					// When nothing blocks, a passenger outside combat keeps whatever panel is
					// shown. Otherwise an active panel is hidden and the menu matching the tower
					// state comes back.
					if (guideCible.isPassager() && !guideCible.en_combatEnCours) {

					} else if (graph.bloc.activeSelf) {
						if (guideCible.INtour) {
							graph.menuSecondaire.affichage(false);
						} else {
							graph.menuPrincipal.affichage(false);
						}
						graph.bloc.SetActive(false);
					}

				}
			}
		}
	}
	public void updateTimerFromLG () {
		// Per-update refresh, done only while a guide is bound and etat is 1 or 2.
		if (guideCible) {
		if (this.etat == 1 || this.etat == 2) {

			verifAffichage_blocs();
			MAJ_caracsCarte ();
			graph.menuPrincipal.textUpdate();
			graph.menuSecondaire.textUpdate();
			graph.menuSecondaireD.textUpdate();
		}
		}
	}

	/// <summary>
	/// Binds the card to the first guide in LyokoGuide.liste with this name; if none matches,
	/// guideCible keeps its previous value.
	/// </summary>
	public void changerID (string nomLG) {

		nom = nomLG;

		majImage();


		for (int i = 0, o = LyokoGuide.liste.Count; i < o; i++) {
			if (LyokoGuide.getByID(i).nom == nom) {
				majGuideCible(i);
				break;
			}
		}

		UpdateName();
	}

	public void majImage() {
		graph.carteanim.setLGref (LyokoGuerrier.getByName(nom));
	}

	private void majGuideCible (int numguide) {
		guideCible = LyokoGuide.getByID(numguide);
	}

	/// <summary>
	/// guideCible is not cleared here.
	/// </summary>
	public void razID() {
		nom = "";


		UpdateName();
		graph.carteanim.raz();
	}

	public void débloquer() {
	}

	public void bloquer() {
	}
	public void jaugeAttaqueSpeciale_MAJ () {
	}

	/// <summary>
	/// Swaps the audio symbol and comm gauges for the attack description; desaffInfoAttaque swaps
	/// them back.
	/// </summary>
	public void affInfoAttaque(int idAttaque) {
		graph.infoAttaques.gameObject.SetActive(true);
		graph.infoAttaques.text = RefLyokoLife.@get(nom).attaquesListeDESCR[idAttaque];

		graph.symbAudioObj.SetActive(false);
		graph.comGaugesObj.SetActive(false);
	}
	public void desaffInfoAttaque() {
		graph.infoAttaques.gameObject.SetActive(false);
		graph.symbAudioObj.SetActive(true);
		graph.comGaugesObj.SetActive(true);
	}

	public void MAJchute (int milisecondeAvChute, int secondeAvChute) {
	}

	public void btnaction3set (bool actif) {
		btnaction3ONOFF = actif;
	}

	public void checkDevirtMortelle () {
		// Highlights the warning only for the warrior named aelita while codeTerreObligatoire is
		// set; every other case gets the normal text and off colour.
		if (guideCible.nom != "") {

			LyokoGuerrier lg = LyokoGuerrier.getByName(guideCible.nom);

			if (lg.nom == "aelita" && LyokoGuerrier.codeTerreObligatoire == true) {
				graph.devirtMortelle.text = MSG.getWord("devMortelle1");
				graph.devirtMortelle.color = graph.devMortelleColorON;
			} else {
				graph.devirtMortelle.text = MSG.getWord("devMortelle");
				graph.devirtMortelle.color = graph.devMortelleColorOFF;

			}
		}
	}

	public void action2 () {
		// Context action with a fixed priority: leave a tower, enter a nearby one, activate a key,
		// then change territory from Carthage's limit when the tunnel is open, the last only in
		// debug mode.
		if (guideCible.INtour) {
			guideCible.sortir_tour();
		} else if (guideCible.proximité_tour_entrable) { 
			guideCible.entrer_tour();
		} else if (guideCible.isAtClef()) {
			guideCible.activerClef();
		} else if (guideCible.isAtLimite() && guideCible.territoire == VarG.carthage && ActionsF.carthageElementZoom.tunnelOuvert) {
			if (VarG.debug) {
				guideCible.changer_territoire(true);
			}
		}
	}

	public void action3 () {
		if (LyokoGuerrier.getByName(guideCible.nom).jaugeAttaqueSpeciale >= 100) {
		}
	}

	public void MAJ_caracsCarte () {
		// Pushes hit points, AP, defence mode and name to the stat display; the timer gauge is
		// refreshed only outside combat.
		cg.maj (guideCible.PV, guideCible.AP, guideCible.ModeDefense, guideCible.nom);

		if (!guideCible.en_combatEnCours) {
			majTimerJauge ();
		}
	}

	public void AnimpertePV() {
		graph.carteanim.pertePV.SetActive(true);
	}

	public void AnimregainPV() {

		graph.carteanim.regainPV.SetActive(true);
	}

	public void AnimregainAP () {
		graph.carteanim.regainAP.SetActive(true);

	}

	public void AnimperteAP () {

		graph.carteanim.regainAP.SetActive(true);

	}

	/// <summary>
	/// Returns the card's numero for the name, for example 1 for the second card, or 999 when no
	/// card holds that name.
	/// </summary>
	public static int identifier (string nomLG) {
		int numeroCarte = 999;
		for (int i = 0; i < liste.Count; i++) {
			if (numeroCarte == 999) {
				if (nomLG == liste[i].nom) {
					numeroCarte = liste[i].numero;
					break;
				}
			}
		}

		return numeroCarte;
	}
}
