/*
 * Builds one combat instance. initialisation loads three prefabs from Resources and parents them
 * under GameScene containers. It suffixes their names with nID and passes the ActionsCombat to
 * both BattleZone and CombatScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class FCombatPrefab : FContentPrefab
{
    public RawImage rawImage;
    public RawImage rawImageCartes;

    public CombatScene combatScene;
    public BattleZone battleZone;

    public void initialisation(ActionsCombat AC,int nID)
    {
        GameObject tempCombatScene = GameObject.Instantiate(Resources.Load("Autres/CombatScenePrefab")) as GameObject;
        GameObject tempBattleZone = GameObject.Instantiate(Resources.Load("Autres/BattleZonePrefab")) as GameObject;
        GameObject tempBattlePivotCam = GameObject.Instantiate(Resources.Load("Autres/PIVOT_CamCombatPrefab")) as GameObject;
        

        tempCombatScene.transform.SetParent(GameScene.combatScenesContainer.transform);
        tempBattleZone.transform.SetParent(GameScene.stage3D.transform);
        tempBattlePivotCam.transform.SetParent(GameScene.stage3D.transform);

        // The nID suffix keeps names apart when several combats exist: for example, nID 2 gives
        // combatScene2, battleZone2 and battlePivotCam2.
        tempCombatScene.name = "combatScene" + nID;
        tempBattleZone.name = "battleZone" + nID;
        tempBattlePivotCam.name = "battlePivotCam" + nID;

        combatScene = tempCombatScene.GetComponent<CombatScene>();
        battleZone  = tempBattleZone.GetComponent<BattleZone>();
        battleZone.AC = AC;

        // All three objects are left inactive here. CombatScene.init still runs on the inactive
        // scene and receives the pivot camera's PivotCam component.
        tempCombatScene.SetActive(false);
        tempBattleZone.SetActive(false);
        tempBattlePivotCam.SetActive(false);
        
        combatScene.init(AC, tempBattlePivotCam.GetComponent<PivotCam>());
    }
}
