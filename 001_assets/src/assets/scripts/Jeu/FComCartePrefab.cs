/*
 * Content prefab that holds UI references for a card panel: menus, action buttons, gauges,
 * symbols, texts and colors. Start adds each instance to the static liste. addCG creates the
 * panel's CarteGraph from GameScene.CGPrefab.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FComCartePrefab : FContentPrefab 
{
    public static List<FComCartePrefab> liste = new List<FComCartePrefab>();
    public CarteGraph carteanim = null;
    public Animator comGauges;
    
    public MenuCom menuPrincipal;
    public MenuCom menuSecondaire;
    public MenuCom menuSecondaireD;
    public GameObject btnaction0 = null, btnaction1 = null, btnaction2 = null, btnaction3 = null, btnaction4 = null;

    public GameObject jaugeAttaqueSpeciale;

    public GameObject symbole;
    public Sprite symbAlerte, symbAudio;
    public GameObject symbAudioObj;
    public GameObject comGaugesObj = null;

    public Text infoAttaques;
    public Text avantages;

    public GameObject bloc;
    public Text blocTXT;

    public Text devirtMortelle;
    public Text nomactions;

    public Annexe annexe;
    public Color32 devMortelleColorON, devMortelleColorOFF;

    public void Start()
    {
        liste.Add(this);
    }

    /// <summary>
    /// Each call creates a new CarteGraph and overwrites carteanim, and nothing here destroys the
    /// previous one. It also points annexe back to this prefab and places the new object at the
    /// local origin of annexe.objectMove.
    /// </summary>
    public CarteGraph addCG()
    {
        carteanim = GameObject.Instantiate(GameScene.CGPrefab, new Vector3(0, 0, 0), Quaternion.identity);
        annexe.originalGameParent = this;
        carteanim.transform.SetParent(annexe.objectMove.transform);
        carteanim.transform.localPosition = new Vector2(0 ,0);
        return carteanim;
    }
}
