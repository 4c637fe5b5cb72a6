/*
 * Runs combat windows. Each instance joins a static pool on initialisation and takes its pool
 * index as numero, which picks the render textures its cameras and raw images use on opening.
 * Opening turns on the cameras and opens com card windows for warriors. Closing turns the cameras
 * off and detaches their textures. Static helpers send a collision between two guides into an
 * existing battle, or claim the first recyclable pool entry for a new one.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class ActionsCombat : ActionsF {


	public int numero;

	public FCombatPrefab graph;
	public static List<ActionsCombat> liste = new List<ActionsCombat>();
	public bool recyclable = true;

	public ActionsCombat (string REFfcp= "", float crdX= 0.0f, float crdY= 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX= 0, int sizeY= 0) : base (REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {

	}
	public override void initialisation(FContentPrefab fenetreGameObject) {

		graph = fenetreGameObject.GetComponent<FCombatPrefab>();
		// numero is read before the Add, so it equals this instance's index in liste: the first
		// window gets 0, the second 1. It indexes the GameScene texture arrays.
		numero = liste.Count;
		liste.Add(this);
		graph.initialisation(this, numero);
	}

	public override void onOpenCall () {
		graph.combatScene.camCards.targetTexture = GameScene.targetTextureBattleCARDSCam[numero];
		graph.combatScene.camPivotObj.camN.targetTexture = GameScene.targetTextureBattleCam[numero];
		graph.rawImage.texture = GameScene.targetTextureBattleCam[numero];
		graph.rawImageCartes.texture = GameScene.targetTextureBattleCARDSCam[numero];


		graph.combatScene.generalTxt.anim.speed = 0.1f;
	}

	public override void onOpenStarted() {
		graph.combatScene.camCards.gameObject.SetActive(true);
		graph.combatScene.camPivotObj.gameObject.SetActive(true);
		graph.combatScene.generalTxt.anim.speed = 0.5f;
		graph.battleZone.showSign = false;
		List<LyokoGuide> lgL = new List<LyokoGuide>();
		foreach (BattleGuide e in graph.combatScene.AllBattleGuides) {
			if (e.doExists() && e.lgType == LgTypes.LyokoGuerrier) {
				lgL.Add(e.linkedGuide);
			}
		}
		foreach (LyokoGuide e in graph.combatScene.JeremieGuides_rajout) {
			if (e.lgType == LgTypes.LyokoGuerrier) {
				lgL.Add(e);
			}
		}
		foreach (LyokoGuide e in graph.combatScene.XanaGuides_rajout) {
			if (e.lgType == LgTypes.LyokoGuerrier) {
				lgL.Add(e);
			}
		}
		// Warriors come from existing battle guides and both add-on lists. Each one whose
		// controleXana is false and that lacks a com card gets a com card window.
		foreach (LyokoGuide e in lgL) {
			if (!LyokoGuerrier.getByName(e.nom).controleXana && !e.hasComCarte()) {
				ActionsComCarte.openFor(e.nom, false);
			}
		}
	}
	public override void onOpenFinished() {
		graph.battleZone.showSign = true;
		graph.combatScene.generalTxt.anim.speed = 1f;
	}

	public override void onCloseFinished() {
		graph.combatScene.camCards.gameObject.SetActive(false);
		graph.combatScene.camPivotObj.gameObject.SetActive(false);

		// The cameras keep no target until onOpenCall binds them again.
		graph.combatScene.camCards.targetTexture = null;
		graph.combatScene.camPivotObj.camN.targetTexture = null;
	}

	public static void battleCollide (LyokoGuide executant, LyokoGuide opposant) {
		// If both guides are already in battles, no branch matches and nothing happens.
		if (executant.en_combatEnCours && !opposant.en_combatEnCours) {
			executant.getCurrentBattle().addBattleGuide(opposant, true);
		} else if (opposant.en_combatEnCours && !executant.en_combatEnCours) {
			opposant.getCurrentBattle().addBattleGuide (executant, true);
		} else if (!opposant.en_combatEnCours && !executant.en_combatEnCours) {
			//Nothing happening, creating a new one...
			createNewBattle (executant, opposant);
		}
	}

	public static void createNewBattle (LyokoGuide executant, LyokoGuide opposant) {
		foreach (ActionsCombat e in liste) {
			// If no entry is recyclable, the loop ends without starting any battle.
			if (e.recyclable) {
				e.recyclable = false;
				e.execution(true);
				e.graph.combatScene.initNewBattle (executant, opposant);
				break;
			}
		}
	}

}
