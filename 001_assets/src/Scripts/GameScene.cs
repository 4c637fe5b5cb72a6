/*
 * Sets up and runs the in-game scene and keeps global references, in static fields, that other
 * classes read through GameScene. Start copies inspector references into those statics, loads
 * sprite sheets and finds scene objects. Update waits for ActionsF.firstLoad and then, once,
 * builds the actions, loads preferences and calls LancerInterface. LancerInterface either finishes
 * at once through DemarrerRapidement in debug mode or shows the loader, and callFromChargeurAnm
 * then steps through the fade-in until step 5 calls end, which builds camps, worlds, territories
 * and scanners. After that, Update and FixedUpdate tick timers while not paused, and the pause and
 * game-over methods swap cameras, reset state and load other scenes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Xml.XPath;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.ComponentModel.Design;
using UnityEngine.EventSystems;
using Edelweiss.Coroutine;

public class GameScene : MonoBehaviour
{
    //load
    public static GameObject stageRef;
    public static float v = 0f;
    public static List<String> sandBoxConfigListe = new List<String>();
    public static List<String> sandBoxConfigListeDESCRIPTIONS = new List<String>();
    public static List<String> optionsConfigListe = new List<String>();
    public static List<String> optionsConfigListeDESCRIPTIONS = new List<String>();

    //Ressources
    public static GameObject stage3D;
    /// <summary>
    /// Each inspector field ending in LOAD or Load is copied into its static twin in Start, so
    /// static methods can reach scene objects without an instance.
    /// </summary>
    public GameObject stage3D_LOAD;
    public static GameObject fenetresContainer;
    public static GameObject graphMM;
    public static GestionnaireProcedures gProcedures;
    public static GestionnaireVirtData gVirtData;
    public static GameObject gDebog;
    /// <summary>
    /// Written only by switchFocusTo; while it equals ActionsF.commandes, Update calls setFocus on
    /// the command window every frame.
    /// </summary>
    public static ActionsF focusOn;

    public CarteGraph cgPrefabLoad;
    public GameObject chargeurLoad;

    public Sprite iconRedAnomaly;
    public Sprite iconGreenPlus;

    public Material PdefaultSpriteMaterial;
    public Material PadditiveSpriteMaterial;

    public Texture2D LoadCursorTextureDefault, LoadCursorTextureCarte;

    /// <summary>
    /// Copied from chargeurLoad and hidden in Start; LancerInterface shows it again outside debug
    /// mode.
    /// </summary>
    static GameObject chargeur;
    public static InterfaceBoutonsHaut interfaceHaute;
    public static EventSystem eventSystem;
    public static Material greyMaterial;


    public static FondInterface fondInterface;

    public static Sprite[] miniCartes_sp;
    public static Sprite[] miniCartesPoints_sp;
    public static Sprite[] carteJeuFond_sp;
    public static Sprite[] carteJeuBF_sp;
    public static Sprite[] carteJeuVisuel_sp;
    public static Sprite[] carteJeuAPPV_sp;
    public static Sprite[] scannerGreen_sp;
    public static Sprite[] gaugeL_sp;
    public static Sprite[] camScanPortraits_sp;
    public static Sprite[] pouls_sp;
    public static Sprite[] superscanLocalisateur_sp;
    public static Sprite bigIconRedAnomaly;
    public static Sprite bigIconGreenPlus;
    public static GameObject LguideTesteurVirt;
    public static ObjectiveLine objectiveLine;
    public static CarteGraph CGPrefab;
    public static Material defaultSpriteMaterial;
    public static Material additiveSpriteMaterial;
    public static ColorParameters colorParameters;
    public static Texture2D cursorTextureDefault, cursorTextureCarte;
    public GameObject FenetresTests;
    public static Lyoko3D lyoko3D;
    public Camera mainCam, mainCamMENU;
    public GameObject BGtexteLoad;
    public static GameObject BGtexte;
    //---------------------------------------

    //Combat
    public List<RenderTexture> targetTextureBattleCamLOAD;
    public static List<RenderTexture> targetTextureBattleCam;
    public List<RenderTexture> targetTextureBattleCARDSCamLOAD;
    public static List<RenderTexture> targetTextureBattleCARDSCam;
    //--------------------------------------

    //FiltreScreen
    public FiltreChargement filtreChargementLOAD;
    public static FiltreChargement filtreChargement;
    public FiltreTransition filtreTransitionLoad;
    public static FiltreTransition filtreTransition;
    public GameObject combatScenesContainerLOAD;
    public static GameObject combatScenesContainer;
    public Image filtreRLoad;
    public static Image filtreR;
    public GameObject filtreScreenshotLoad;
    public static GameObject filtreScreenshot;
    //-------------------------------------




    //actions messages----------------------
    public static GameScene Instance;
    public MenuBase menuPause;

    public Canvas filtresCam;
    //-------------------------------------

    //message boite de message-----------------
    //------------------------------------

    public static string menuType = String.Empty;

    //reference life
    public static bool isOver = false;
    /// <summary>
    /// Set false when LancerInterface begins and true near the end of end(), so it marks a finished
    /// setup.
    /// </summary>
    public static bool initEnd = false;
    public static bool musiquePlaying = false;

    //paramètres choisis par le joueur pour ce mode ;)
    public static RefLyokoLife REFaelita = new RefLyokoLife("aelita", 15f, 3f, 1.8f, false);
    public static RefLyokoLife REFodd = new RefLyokoLife("odd", 15f, 3f, 1.8f, false);
    public static RefLyokoLife REFulrich = new RefLyokoLife("ulrich", 15f, 3f, 1.8f, false);
    public static RefLyokoLife REFyumi = new RefLyokoLife("yumi", 15f, 3f, 1.8f, false);
    public static RefLyokoLife REFwilliam = new RefLyokoLife("william", 15f, 3f, 1.8f, false);
    public static RefLyokoLife REFclone_aelita = new RefLyokoLife("clone_aelita", 15f, 3f, 1.8f, false);

    public static RefLyokoLife REFclone_polymorphe = new RefLyokoLife("clone_polymorphe", 15f, 2f, 1.3f, true);
    public static RefLyokoLife REFkankrelat = new RefLyokoLife("kankrelat", 15f, 1f, 1f, true);
    public static RefLyokoLife REFfrolion = new RefLyokoLife("frolion", 30f, 1f, 1f, true);
    public static RefLyokoLife REFrampant = new RefLyokoLife("rampant", 15f, 1f, 1f, true);
    public static RefLyokoLife REFkrabe = new RefLyokoLife("krabe", 20f, 2f, 1.5f, true);
    public static RefLyokoLife REFblock = new RefLyokoLife("block", 10f, 2f, 1.5f, true);
    public static RefLyokoLife REFmanta = new RefLyokoLife("manta", 20f, 2.5f, 1.4f, true);
    public static RefLyokoLife REFtarentule = new RefLyokoLife("tarentule", 20f, 2.5f, 1.7f, true);
    public static RefLyokoLife REFmanta_noire = new RefLyokoLife("manta_noire", 25f, 2.6f, 1.6f, true);
    public static RefLyokoLife REFmanta_hopper = new RefLyokoLife("manta_hopper", 20f, 2.6f, 1.6f, false);
    public static RefLyokoLife REFrampant_hopper = new RefLyokoLife("rampant_hopper", 15f, 2.6f, 1.6f, false);
    public static RefLyokoLife REFmegatank = new RefLyokoLife("megatank", 35f, 3.5f, 2.8f, true);
    public static RefLyokoLife REFmeduse = new RefLyokoLife("meduse", 35f, 2f, 0f, true);
    public static RefLyokoLife REFgardien = new RefLyokoLife("gardien", 99f, 0f, 0f, true);
    public static RefLyokoLife REFkongre = new RefLyokoLife("kongre", 35f, 2f, 1.5f, true);
    public static RefLyokoLife REFrekin = new RefLyokoLife("rekin", 35f, 2f, 1.5f, true);
    public static RefLyokoLife REFkalamar = new RefLyokoLife("kalamar", 35f, 2f, 1.5f, true);
    public static RefLyokoLife REFkolosse = new RefLyokoLife("kolosse", 2f, 3f, 4f, true);

    public static RefLyokoLife REFoverbike = new RefLyokoLife("overbike", 20f, 1f, 0f, false);
    public static RefLyokoLife REFoverboard = new RefLyokoLife("overboard", 20f, 1f, 0f, false);
    public static RefLyokoLife REFoverwing = new RefLyokoLife("overwing", 20f, 1f, 0f, false);

    public static RefLyokoLife REFtest = new RefLyokoLife("test", 10f, 1f, 1f, false);
    public static bool waitToContinue = false;

    public static bool destroySectorAvailable = false;
    public static bool strategiesAvailable = false;
    public static bool diffVirtAvailable = false;


    public void Awake()
    {
        // The cursor stays hidden through loading; end() makes it visible once setup completes.
        Cursor.visible = false;
    }
    // Use this for initialization
    public void Start()
    {
        Cursor.lockState = CursorLockMode.None;
        // Statics outlive a scene load, so these flags are reset here to let Update run the
        // first-load block again for this scene instance.
        ActionsF.firstLoadConfirmed = false;
        ActionsF.allCreated = false;
        // Must be set before the next lines, which already reach menuPause through Instance.
        Instance = this;

        BanqueSonore.checkSuperC_noise();
        BanqueSonore.Instance.mainAudioMixer.SetFloat("VolumeFenetres", 1f);


        Instance.menuPause.gameObject.SetActive(false);

        // The static is assigned before initialisation so the filter is set up through the same
        // reference that clicToURL later uses.
        filtreChargement = filtreChargementLOAD;
        filtreChargement.initialisation();

        // The camera Animator stays off until animCamGameOver or animCamGlitch switches it on, so
        // no camera animation moves mainCam during play; the menu camera is used only while
        // paused.
        mainCam.GetComponent<Animator>().enabled = false;
        mainCamMENU.enabled = false;
        mainCam.enabled = true;


        //chargeur tbien
        bigIconRedAnomaly = iconRedAnomaly;
        bigIconGreenPlus = iconGreenPlus;
        chargeur = chargeurLoad;

        //battle cams
        targetTextureBattleCam = targetTextureBattleCamLOAD;
        targetTextureBattleCARDSCam = targetTextureBattleCARDSCamLOAD;

        //filtre transition
        filtreTransition = filtreTransitionLoad;
        filtreR = filtreRLoad;
        filtreR.gameObject.SetActive(false);

        //filtre screenshot
        filtreScreenshot = filtreScreenshotLoad;
        filtreScreenshot.gameObject.SetActive(false);

        combatScenesContainer = combatScenesContainerLOAD;


        // The loader stays hidden until LancerInterface shows it.
        chargeur.SetActive(false);

        stageRef = gameObject;
        stage3D = stage3D_LOAD;
        CGPrefab = cgPrefabLoad;
        BGtexte = BGtexteLoad;
        defaultSpriteMaterial = PdefaultSpriteMaterial;
        additiveSpriteMaterial = PadditiveSpriteMaterial;
        cursorTextureDefault = LoadCursorTextureDefault;
        cursorTextureCarte = LoadCursorTextureCarte;
        // end() reads the tower colours for each camp from this component on the same GameObject.
        colorParameters = stageRef.GetComponent<ColorParameters>();

        // Resources.LoadAll returns every sprite under each path. Other code, for example
        // GaugeVirtualObject through SpriteSheet.getByName, looks frames up by name in these
        // arrays.
        miniCartes_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/MiniCarte");
        miniCartesPoints_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/MiniCartePoint");
        carteJeuFond_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/CarteJeuFond");
        carteJeuBF_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_CarteJeuBackFace");
        carteJeuVisuel_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/CarteJeuVisuel");
        carteJeuAPPV_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/AP_PV_AnimBitmap");
        camScanPortraits_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_scanPortraits");
        scannerGreen_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_scanner_green");
        gaugeL_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_gaugeL");
        superscanLocalisateur_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_superscan");
        pouls_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/TransitionElements");

        Destroy(FenetresTests);

        greyMaterial = (Material)Resources.Load("greyMat", typeof(Material));
        // GameObject.Find finds only active objects and returns null for a missing name, so each
        // chained GetComponent below throws if its object is absent or inactive.
        fenetresContainer = GameObject.Find("fenetresContainer");
        // The background is found first and only then deactivated, because Find could not locate
        // it once inactive; later code uses the stored reference.
        fondInterface = GameObject.Find("BackgroundInGame").GetComponent<FondInterface>();
        fondInterface.gameObject.SetActive(false);

        interfaceHaute = GameObject.Find("InterfaceBoutonsHaut").GetComponent<InterfaceBoutonsHaut>();
        eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();

        LguideTesteurVirt = GameObject.Find("LguideTesteurVirt");
        objectiveLine = GameObject.Find("ObjectiveLineLoad").GetComponent<ObjectiveLine>();

        lyoko3D = GameObject.Find("lyoko3D").GetComponent<Lyoko3D>();

        // The guide mesh is shown only in debug mode.
        LguideTesteurVirt.GetComponent<MeshRenderer>().enabled = VarG.debug;

        waitToContinue = true;

        // The top interface starts invisible and ignores clicks until loader step 4 or
        // DemarrerRapidement turns it on.
        interfaceHaute.GetComponent<CanvasGroup>().alpha = 0f;
        interfaceHaute.GetComponent<CanvasGroup>().blocksRaycasts = false;

        // Both checks let the scene run without these objects; when present they are hidden.
        if (GameObject.Find("LyokoGuidePrefab") != null)
        {
            GameObject.Find("LyokoGuidePrefab").SetActive(false);
        }
        if (GameObject.Find("CombatScenePrefab") != null)
        {
            GameObject.Find("CombatScenePrefab").SetActive(false);
            
        }

        // The boss behaviours are added as components on this GameObject and stored in VarG;
        // FixedUpdate ticks meduseFonction directly.
        VarG.gardienFonction = stageRef.AddComponent<GardienFonctions>();
        VarG.meduseFonction = stageRef.AddComponent<MeduseFonctions>();
        VarG.kalamarFonction = stageRef.AddComponent<KalamarFonctions>();
        VarG.kolosseFonction = stageRef.AddComponent<KolosseFonctions>();
        VarG.darkWilliamFonction = stageRef.AddComponent<DarkWilliamFonctions>();


        gProcedures = new GestionnaireProcedures();
        gVirtData = new GestionnaireVirtData();
        RefLyokoLife.traduire();
        LyokoGuerrier.initialiser();
    }

    public void Update()
    {
        // firstLoadConfirmed makes this block run once per scene start, on the first frame after
        // ActionsF.firstLoad becomes true.
        if (ActionsF.firstLoad == true && ActionsF.firstLoadConfirmed == false)
        {
            ActionsF.firstLoadConfirmed = true;
            // VarG.jeuRestart is false until end() first finishes, and end() then sets it true.
            ActionsF.createAll(VarG.jeuRestart);
        

            XMLHandler.chargerPreferences();
            SavedPreferences.chargeInGameScene();
            GameSpeedControl.initialisation();

            VarG.modePause = false;
            LancerInterface();
            // Unity's integer Random.Range excludes its upper bound, so each part is one digit
            // from 0 to 9 and the code is always three characters; for example 0, 4 and 7 give
            // "047".
            VarG.codeRoom = UnityEngine.Random.Range(0, 10).ToString() + UnityEngine.Random.Range(0, 10).ToString() + UnityEngine.Random.Range(0, 10).ToString();
        }

        // Per-frame timers run only once ActionsF.allActionsLoaded is set and stop while paused,
        // so pausing freezes them without touching each one.
        if (ActionsF.allActionsLoaded == true && !VarG.modePause)
        {
            ActionsF.commandes.updateTimersFast();
            ActionsF.superscan.updateTimersFast();
            GaugeVirtualObject.updateTimersFast();
            LyokoGuerrier.updateAllTimerFast();
            ActionsF.rvlp.updateTimersFast();
            ScannerObject.updateTimersFast();

            if (focusOn == ActionsF.commandes)
            {
                ActionsF.commandes.setFocus();
            }
        }
    }

    /// <summary>
    /// Fixed-step timers use the same allActionsLoaded and pause gate as Update.
    /// </summary>
    public void FixedUpdate()
    {
        if (ActionsF.allActionsLoaded == true && !VarG.modePause)
        {
            LyokoGuerrier.updateTimers();
            LyokoGuide.updateTimers();
            FrontiereProfile.effacementProgressif();

            ActionsF.superscan.updateTimers();
            Camps.updateTimers();
            SpectreDeTour.updateTimers();
            CombatScene.updateTimers();
            ActionsF.energieTransfert.updateBarreEnergie();
            ActionsF.carteVirtuelle.updateTimers();
            VarG.meduseFonction.updateTimers();
            ActionsF.debug.updateTimers();
        }
    }


    /// <summary>
    /// A null argument clears focus and deactivates the command input. While ActionsF.cadenas has
    /// bloquage set, a request for any other window is ignored and focus stays put. A request for
    /// cadenas itself always takes focus, and only focusing commandes activates and selects its
    /// input field.
    /// </summary>
    public static void switchFocusTo(ActionsF af)
    {
        if (af == null)
        {
            focusOn = null;
            ActionsF.commandes.graph.commandes.DeactivateInputField();
        }
        else
        {
            if (af != ActionsF.cadenas && ActionsF.cadenas.bloquage == false)
            {
                focusOn = af;
                if (af != ActionsF.commandes)
                {
                    ActionsF.commandes.graph.commandes.DeactivateInputField();
                }
                else
                {
                    ActionsF.commandes.graph.commandes.ActivateInputField();
                    ActionsF.commandes.graph.commandes.Select();
                }
            }
            else if (af == ActionsF.cadenas)
            {
                focusOn = af;
                ActionsF.commandes.graph.commandes.DeactivateInputField();
            }
        }
    }



    public static void etatmessage(int a)
    {
    }


    void choixMission(int num)
    {
        LancerInterface();
    }

    /// <summary>
    /// Puts the interface back to its start state before each launch: unpaused, normal speed, a
    /// black background and bars with Y and Z scale 0 while X keeps its value.
    /// </summary>
    public static void LancerInterface()
    {
        initEnd = false;
        VarG.modePause = false;
        GameSpeedControl.ResetSpeed();

        if (VarG.debugBETA)
        {
            BGtexte.SetActive(true);
            BGtexte.GetComponent<Text>().text = "betamode";
        }
        else if (VarG.debug)
        {
            BGtexte.SetActive(true);
            BGtexte.GetComponent<Text>().text = "devmode";
        }
        else
        {
            BGtexte.SetActive(false);
        }


        BarreTransfert.initialisation();


        //raz
        fondInterface.barres.transform.localScale = new Vector3(fondInterface.barres.transform.localScale.x, 0f, 0f);
        // A zero-duration tween sets the colour with no visible fade; callFromChargeurAnm step 1
        // fades it to white.
        fondInterface.gameObject.GetComponent<Image>().DOColor(Color.black, 0f);
        fondInterface.gameObject.SetActive(true);
        interfaceHaute.initialisation();


        // Debug mode skips the loader and applies its end state at once; otherwise the loader is
        // shown and the start sound plays.
        if (VarG.debug == true)
        {
            DemarrerRapidement();
        }
        else
        {
            chargeur.SetActive(true);
            BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonInitInterface);
        }
    }
    /// <summary>
    /// Applies the result of each loader step in one go, with zero-duration tweens, and then calls
    /// end() directly instead of waiting for step 5.
    /// </summary>
    public static void DemarrerRapidement()
    {
        fondInterface.gameObject.GetComponent<Image>().DOColor(Color.white, 0f);
        fondInterface.barres.transform.DOScaleY(1f, 0f);
        fondInterface.gameObject.SetActive(true);
        interfaceHaute.GetComponent<CanvasGroup>().blocksRaycasts = true;
        interfaceHaute.GetComponent<CanvasGroup>().alpha = 1f;
        BarreTransfert.affichage(true);
        end();
    }

    /// <summary>
    /// Steps 1, 2, 4 and 5 each do one part of the fade-in; any other number does nothing.
    /// </summary>
    public static void callFromChargeurAnm(int chargeurState)
    {
        if (chargeurState == 1)
        {
            fondInterface.gameObject.GetComponent<Image>().DOColor(Color.white, 1f);
        }
        if (chargeurState == 2)
        {
            fondInterface.barres.transform.DOScaleY(1f, 0.8f);
        }
        if (chargeurState == 4)
        {
            BarreTransfert.affichage(false);
            // Clicks are enabled only in OnComplete, so the interface takes no input while it is
            // still fading in over one second.
            interfaceHaute.GetComponent<CanvasGroup>().DOFade(1f, 1f).OnComplete(() =>
            {
                interfaceHaute.GetComponent<CanvasGroup>().blocksRaycasts = true;
            }
            );

        }
        if (chargeurState == 5)
        {
            end();
        }
    }

    /// <summary>
    /// Builds the world state on which every timer in Update and FixedUpdate depends.
    /// </summary>
    public static void end() // ïnit commandes fenetres etc etc ok
    {
        Debug.Log("-------------------------------all Actions are loaded-------------------------------");
            Cursor.visible = true;

        // On a restart the camps already exist, so only their energy is reset, along with the
        // transfer bar and the scanners. The values 3000, 1700, 5000 and 9999 match those given to
        // init below, and both branches must stay in step for a restart to begin like a first
        // game.
        if (VarG.jeuRestart == true)
        {
            Camps.xana.energieMANAGER.set(3000);
            Camps.jeremie.energieMANAGER.set(1700);
            Camps.neutre.energieMANAGER.set(9999);
            Camps.hopper.energieMANAGER.set(5000);

            BarreTransfert.raz();
            Scanner.restartALL();

        }
        else
        {
            Camps.xana.init(3000, 0, "xana", colorParameters.towerXana, colorParameters.towerSuperSXana);
            Camps.jeremie.init(1700, 1, "jeremie", colorParameters.towerJeremie, colorParameters.towerSuperSJeremie);
            Camps.hopper.init(5000, 2, "hopper", colorParameters.towerHopper, colorParameters.towerSuperSHopper);
            Camps.neutre.init(9999, 3, "neutre", colorParameters.towerNeutre, colorParameters.towerSuperSNeutre);

        }

        // The virtual worlds are built anew on every call, whether or not this is a restart.
        VarG.MV_reseau = new MondeVirtuel("reseau", 3);
        VarG.MV_lyoko = new MondeVirtuel("lyoko", 1);
        VarG.MV_replika_montagne = new MondeVirtuel("montagne unique", 0);
        VarG.MV_replika_desert = new MondeVirtuel("desert unique", 0);
        VarG.MV_replika_foret = new MondeVirtuel("foret unique", 0);
        VarG.MV_replika_banquise = new MondeVirtuel("banquise unique", 0);
        VarG.MV_replika_carthage = new MondeVirtuel("carthage unique", 0);

        // Territories are found by scene object name and indexed 0 to 4, all inside MV_lyoko.
        VarG.montagne = GameObject.Find("GetTerritoireMontagne").GetComponent<Territoire>().initialisation("montagne", 0, VarG.MV_lyoko);
        VarG.desert = GameObject.Find("GetTerritoireDesert").GetComponent<Territoire>().initialisation("desert", 1, VarG.MV_lyoko);
        VarG.foret = GameObject.Find("GetTerritoireForet").GetComponent<Territoire>().initialisation("foret", 2, VarG.MV_lyoko);
        VarG.banquise = GameObject.Find("GetTerritoireBanquise").GetComponent<Territoire>().initialisation("banquise", 3, VarG.MV_lyoko);
        VarG.carthage = GameObject.Find("GetTerritoireCarthage").GetComponent<Territoire>().initialisation("carthage", 4, VarG.MV_lyoko);

        // Only the mountain territory is always created; the whole of Lyoko is recreated only when
        // the lyokoOnStartup preference is 1.
        VarG.montagne.create(true);
        if (SavedPreferences.lyokoOnStartup.currentValue == 1)
            VarG.MV_lyoko.recreer(true);


        RefLyokoLife.initialisation();
        SpectreDeTour.initialisation();
        GaugeVirtualObject.initialisation();
        VarG.scanner0 = new Scanner(0);
        VarG.scanner1 = new Scanner(1);
        VarG.scanner2 = new Scanner(2);

        // From here on, every later end() and createAll call takes the restart path.
        VarG.jeuRestart = true;
        Camps.xana.initialisation();

        LyokoGuide.verifContinuelleON = true;
        ActionsF.energieTransfert.maxE = 2000;
        ActionsF.climSc.activer(false);
        Meteore.initialiserSystemeMeteores();



        VarG.franz.missionDisponible = false;
        VarG.jeremie.missionDisponible = false;
        VarG.william.missionDisponible = false;


        ActionsF.superscan.autoSuperscanner(true, true);


        // Mission mode forces a direct connection and skips the optional auto-connections and the
        // Aelita preference below.
        if (VarG.ModeMission == true)
        {
            ActionsF.connexionLyoko.connexionObligatoire_et_Directe();
        }
        else
        {
            if (ActionsF.connexionLyoko.autoConnexion == true)
            {

                ActionsF.connexionLyoko.fastconnexion();
            }

            if (ActionsF.connexionCoeurVirtuel.autoConnexion == true)
            {
                ActionsF.connexionCoeurVirtuel.fastconnexion();
            }

            // A preference value of 1 makes Aelita mandatory and virtualises her at once.
            LyokoGuerrier.codeTerreObligatoire = SavedPreferences.aelitaOnLyoko.currentValue == 1;
            if (LyokoGuerrier.codeTerreObligatoire == true)
            {
                VarG.aelita.virtDirecteAuPif();
            }
        }

        if ((VarG.debug || VarG.debugBETA))
        {
            ActionsF.debug.execution(true);
        }

        // The kadikeon window opens only when running inside the Unity editor.
        if (Application.isEditor)
        {
            ActionsF.kadikeon.execution(true);
        }

        ActionsF.commandes.execution(true);

        MSG.aff2(MSG.getWord("initTerminer"));

        // The flag is set and the pause cleared only after every window has been started.
        initEnd = true;
        VarG.modePause = false;

        if (SavedPreferences.xanaAttackOnStartup.currentValue == 1)
        {
            Camps.xana.activerTourRandom(99, false, true);
        }

        // Debug setup opens the map and places guides at fixed towers. Aelita's guide is skipped
        // when the aelitaOnLyoko preference is 1, the same preference that virtualises her outside
        // mission mode.
        if (VarG.debug)
        {
            ActionsF.carteVirtuelle.execution(true);

            if (SavedPreferences.aelitaOnLyoko.currentValue == 0)
            {
                LyokoGuide.create("aelita", CRDManager.c("montagne", "tour5"));
            }
            LyokoGuide.create("odd", CRDManager.c("montagne", "tour5"));
            LyokoGuide.create("ulrich", CRDManager.c("montagne", "tour1"));
            LyokoGuide.create("yumi", CRDManager.c("montagne", "tour1"));
            ActionsF.carteVirtuelle.locstart(CRDManager.c("odd"),false);
            ActionsF.carteVirtuelle.locstart(CRDManager.c("aelita"),true);
        }

    }

    public static void razDescription()
    {

    }

    public static void fullscreenChange()
    {
        // The on/off message is chosen from the value read back right after the toggle.
        Screen.fullScreen = !Screen.fullScreen;
        if (Screen.fullScreen == true)
        {
            MSG.aff2(MSG.getWord("peActiv"));
        }
        else
        {
            MSG.aff2(MSG.getWord("peDesactiv"));
        }
    }



    /// <summary>
    /// The sound plays only when not already paused, so repeated calls stay silent. The filter
    /// canvas is moved to the menu camera so overlays keep rendering once mainCam is off.
    /// </summary>
    public static void enablePause()
    {
        if (!VarG.modePause)
        {
            BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot(BanqueSonore.Instance.sonPauseStart);
        }
        VarG.modePause = true;
        GameSpeedControl.AdjustSpeed(0f);
        Instance.mainCamMENU.enabled = true;
        Instance.mainCam.enabled = false;
        Instance.filtresCam.worldCamera = Instance.mainCamMENU;
        Instance.menuPause.gameObject.SetActive(true);
    }

    /// <summary>
    /// The mirror of enablePause: the resume sound plays only if the game was paused, then the main
    /// camera, the filter canvas camera and normal speed are restored.
    /// </summary>
    public static void disablePause()
    {
        if (VarG.modePause)
        {
            BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot(BanqueSonore.Instance.sonPauseReprise);
        }
        Instance.mainCam.enabled = true;
        Instance.mainCamMENU.enabled = false;
        Instance.menuPause.gameObject.SetActive(false);
        Instance.filtresCam.worldCamera = Instance.mainCam;
        GameSpeedControl.ResetSpeed();
        VarG.modePause = false;
    }




    /// <summary>
    /// MENU SORTIE DU MENU:
    /// </summary>

    public static void clicToURL(string url)
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonMenuBtnSelect);
        // The window leaves full screen before Application.OpenURL hands the link to the system.
        filtreChargement.lancer();
        Screen.fullScreen = false;
        Application.OpenURL(url);
    }

    /// <summary>
    /// A win or a menu exit starts a transition only; a loss also plays the game-over camera
    /// animation.
    /// </summary>
    public static void gameOver(string msg = "", bool withResults = true, bool isWinner = false)
    {
        if (withResults)
        {
            if (isWinner)
            {
                filtreTransition.lancer(TransitionType.gameToResultWin, false);
            }
            else
            {
                filtreTransition.lancer(TransitionType.gameToResultGameOver, true);
                animCamGameOver();
            }
        }
        else
        {
            filtreTransition.lancer(TransitionType.gameToMenu, false);
        }
    }

    /// <summary>
    /// In mission mode the mission result is set false. The reset runs between enablePause and
    /// disablePause, so the timer loops gated on modePause do not tick during RAZ.by_restart. The
    /// cameras and speed are then restored before the next scene loads.
    /// </summary>
    public static void filtreEndTransition(bool withResults = true, bool gameWin = false)
    {
        if (VarG.ModeMission == true)
        {
            MissionGestion.resultat = false;
        }

        enablePause();
        RAZ.by_restart();
        disablePause();
        if (withResults)
        {
            Application.LoadLevel("Results");
        }
        else
        {
            Application.LoadLevel("MenuScene");
        }

    }



    /// <summary>
    /// Records a successful mission result before MissionGestion.chargeMenu runs.
    /// </summary>
    public static void gameWin()
    {
        if (VarG.ModeMission == true)
        {
            MissionGestion.resultat = true;
        }

        MissionGestion.chargeMenu();
    }

    /// <summary>
    /// Turns on the Animator that Start turned off. Layer -1 lets Unity find the state by name, and
    /// a normalized time of 0 plays it from the beginning.
    /// </summary>
    public static void animCamGameOver()
    {
        Instance.mainCam.GetComponent<Animator>().enabled = true;
        Instance.mainCam.GetComponent<Animator>().Play("CamEndGameAnm", -1, 0f);
    }

    /// <summary>
    /// Works like animCamGameOver but plays the reboot state.
    /// </summary>
    public static void animCamGlitch()
    {
        Instance.mainCam.GetComponent<Animator>().enabled = true;
        Instance.mainCam.GetComponent<Animator>().Play("CamRebootAnm", -1, 0f);
    }


}
