/*
 * Runs the menu screen, both in the menu scene and as the in-game pause menu; Awake picks between
 * them from the loaded scene name. Start copies inspector references into static fields, loads
 * sprite sheets and opens the main or pause mode. Each mode change goes through initialisation,
 * which saves or loads preferences based on the mode being left, shows or hides the credits and
 * other-game panels, and then re-initialises every ButtonLine. MenuButtonAction handles a button
 * line's id and action, plays sounds, writes texts and settings, and collects one new mode that
 * initialisation applies at its end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Each value is a menu screen. nothing is the start state, which makes the first initialisation
/// load preferences, and it is also the "no change" marker inside MenuButtonAction.
/// </summary>
public enum MenuBaseModes {nothing, main, campagne, missions, credits, options, pause, partieperso, modeperso_entreelyoko, config_generale, config_xana, othergames, insideOther}
/// <summary>
/// Chooses which content initialisation puts into the insideOther panel; it must be set before
/// switching to MenuBaseModes.insideOther.
/// </summary>
public enum OtherGames {lyokowanderer, doctorwho}

public class MenuBase : MonoBehaviour {

    /// <summary>
    /// The button lines of this menu. Start calls initFirst on each of them once, and every
    /// initialisation calls initialiser on each again.
    /// </summary>
    public List<ButtonLine> listeButtonLines = new List<ButtonLine>();
    /// <summary>
    /// Static, so it keeps its value across scene loads; Awake only overwrites it for the two known
    /// scene names.
    /// </summary>
    public static bool isPAUSEMENU = false;
    /// <summary>
    /// Holds the mode being left while initialisation runs its save/load switch, and it is replaced
    /// only after that switch.
    /// </summary>
    public static MenuBaseModes currentMenuMode;
    public static OtherGames insideOtherType;
    public Image cercleImage;
    public FiltreTransition filtreTransitionLoad;
    /// <summary>
    /// Static copy of filtreTransitionLoad, made in Start so that the static methods can reach it.
    /// </summary>
    public static FiltreTransition filtreTransition;
    public RawImage RAWimg;
    public Text Descr;
    /// <summary>
    /// Page index that missionsSuivantes and missionsPrecedentes keep between 0 and pageMissionMAX.
    /// </summary>
    static private int pageMission;
    private static int pageMissionMAX = 1;
    /// <summary>
    /// Cached by MenuButtonAction when config_generale processes id 1, so that a click on id 3 can
    /// act on this line too.
    /// </summary>
    private static ButtonLine autoCoLyokoBL;
    private static ButtonLine autoCoCoeurVBL;
    /// <summary>
    /// Cached when config_generale processes id 9, for the same use by id 3.
    /// </summary>
    private static ButtonLine aelitaBL;
    public MenuCredits graphCreditsLoad;
    /// <summary>
    /// Assigned only outside the pause menu, so code that reaches it is guarded by isPAUSEMENU.
    /// </summary>
    public static MenuCredits graphCredits;
    public MenuInsideOtherGame graphInsideOGLoad;
    public static MenuInsideOtherGame graphInsideOG;
    /// <summary>
    /// The three sprite arrays are loaded from Resources only when not in the pause menu.
    /// </summary>
    public static Sprite[] cerclePicture_sp;
    public static Sprite[] cercleMiniaturesGames_sp;
    public static Sprite[] cercleOtherGames_sp;
    public FiltreChargement filtreChargementLOAD;
    public static FiltreChargement filtreChargement;
    /// <summary>
    /// Set in Awake so that static methods can reach the serialized fields of the live menu.
    /// </summary>
    public static MenuBase Instance;
    public GameObject flagSelection;
    public GameObject MainMenu3D;
    /// <summary>
    /// Index of the picture shown in the other-game circle, from 0 to 3; showImage resets it to 0.
    /// </summary>
    private static int currentImageID;

    /// <summary>
    /// Awake runs before any Start, so Instance and isPAUSEMENU are already set when Start and the
    /// static methods use them.
    /// </summary>
    private void Awake(){
        Instance = this;
        // Any other scene name leaves isPAUSEMENU with whatever value it had before.
        if (Application.loadedLevelName == "GameScene") {
            isPAUSEMENU = true;
        } else if(Application.loadedLevelName == "MenuScene"){
            isPAUSEMENU = false;
        }
    }
    /// <summary>
    /// filtreChargement is assigned and initialised first, because the button actions call its
    /// lancer method.
    /// </summary>
    private void Start(){
        // Mise en place de certaine action et des réglages sur le cerclage du menu principal
        filtreChargement = filtreChargementLOAD;
        filtreChargement.initialisation();
        filtreTransition = filtreTransitionLoad;
        // Credits, other-game panels, sprite sheets and menu music exist only in the menu scene;
        // in the pause menu these statics stay unassigned.
        if (!isPAUSEMENU){
            graphCredits = graphCreditsLoad;
            graphInsideOG = graphInsideOGLoad;
            graphCredits.gameObject.SetActive(false);
            graphInsideOG.gameObject.SetActive(false);
            // Apport des textures de cerclage dans un tableau.
            cerclePicture_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_cercleMainMenu");
            cercleMiniaturesGames_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_cercleMainMenuMiniatures");
            cercleOtherGames_sp = Resources.LoadAll<Sprite>("BitmapContent/Spritesheet/sps_cercleMainMenuGames");
            BanqueSonore.Play(BanqueSonore.Instance.sourceMusic, BanqueSonore.Instance.musicMenuScene, true);
        }
        // Appliance pour le menu Principal du menu ('button_' dans l'éditeur de menu)
        foreach (ButtonLine BL in Instance.listeButtonLines) {
            BL.initFirst();
        }
        // Only the main menu plays the opening transition; the pause menu just opens its own mode.
        if (!isPAUSEMENU) {
            initialisation(MenuBaseModes.main);
            filtreTransition.complete(TransitionType.initMenu);
        } else {
            initialisation(MenuBaseModes.pause);
        }
    }
    /// <summary>
    /// Only "GameScene" is handled; any other destination does nothing.
    /// </summary>
    public static void AfterFilter(string destination) {
        switch (destination) {
        case "GameScene":
            // StartCoroutine by name only finds the coroutine while the method is named exactly
            // loadGameScene.
            Instance.StartCoroutine("loadGameScene");
            break;
        }
    }
    /// <summary>
    /// Yields the async load so that the log line runs only after the scene has finished loading.
    /// </summary>
    IEnumerator loadGameScene() {
        AsyncOperation async = Application.LoadLevelAsync("GameScene");
        yield return async;
        Debug.Log("Loading complete");
    }
    /// <summary>
    /// Steps run in this order: persist or reload preferences based on the old mode, mark the first
    /// launch, store the new mode, set up the panels and images, re-initialise every button line,
    /// then clear the description.
    /// </summary>
    public static void initialisation(MenuBaseModes newMainMenuMode){
        // Sauvegarde et chargement des variables SAVEDPREFERENCES concernannts les OPTIONS et les CONFIGURATIONS DE PARTIE
        switch(currentMenuMode){
            case MenuBaseModes.options: case MenuBaseModes.config_generale: case MenuBaseModes.config_xana:
                XMLHandler.sauvegarderPreferences();
                break;
            case MenuBaseModes.nothing: case MenuBaseModes.partieperso:
                XMLHandler.chargerPreferences();
                break;
        }
        // Marks the first launch as done and saves at once; once the value is 1, this step no
        // longer saves anything.
        if(SavedPreferences.firstlaunchFinished.currentValue != 1) { SavedPreferences.firstlaunchFinished.currentValue = 1; XMLHandler.sauvegarderPreferences(); }
        currentMenuMode = newMainMenuMode;
        // Si le menu n'est pas le menu pause
        if (!isPAUSEMENU) {
            // The credit texts are filled in again on each entry into credits, so they follow the
            // current language.
            if(newMainMenuMode == MenuBaseModes.credits) {
                graphCredits.gameObject.SetActive(true);
                graphCredits.createdBy.text = MSG.getWord("credits_createdBy");
                graphCredits.basedOn.text = MSG.getWord("credits_basedOn");
                graphCredits.thanksBeta.text = MSG.getWord("credits_thanksBeta");
                graphCredits.thanksTranslators.text = MSG.getWord("credits_thanksTranslators");
                graphCredits.thanksAnonymous.text = MSG.getWord("credits_thanksAnonymous");
                graphCredits.thanksSpecial.text = MSG.getWord("credits_thanksSpecial");
            } else {
                graphCredits.gameObject.SetActive(false);
            }
            // The panel content depends on insideOtherType. showImage is called with a name ending
            // in "_0", which changeImage then steps through.
            if(newMainMenuMode == MenuBaseModes.insideOther) {
                graphInsideOG.gameObject.SetActive(true);
                if(insideOtherType == OtherGames.doctorwho) {
                    graphInsideOG.gameName.text = "Doctor Who";
                    graphInsideOG.gameSubName.text = "A Brilliant Game";
                    graphInsideOG.gameDescription.text = MSG.getSentence("doctorwhoDESCR");
                    graphInsideOG.gameNews.setTexte("newspage", "http://www.indiedb.com/games/doctor-who-brilliant-game");
                    graphInsideOG.gameSocial.setTexte("socialNetwork", "http://www.facebook.com/doctorwhobrilliantgame");
                    graphInsideOG.gameTrailer.setTexte("trailer", "http://www.youtube.com/watch?v=vhwQ_-JGvwo");
                    graphInsideOG.gameMiniature.sprite = SpriteSheet.getByName(cercleMiniaturesGames_sp, "miniature_dw");
                    showImage("dw_0", cercleOtherGames_sp);
                } else if(insideOtherType == OtherGames.lyokowanderer) {
                    graphInsideOG.gameName.text = "Lyoko Wanderer";
                    graphInsideOG.gameSubName.text = string.Empty;
                    graphInsideOG.gameDescription.text = MSG.getSentence("lyokowandererDESCR");
                    graphInsideOG.gameNews.setTexte("newspage", "http://www.facebook.com/lyokowanderer");
                    graphInsideOG.gameSocial.setTexte("socialNetwork", "http://www.facebook.com/lyokowanderer");
                    graphInsideOG.gameTrailer.setTexte("trailer", "http://www.youtube.com/watch?v=a3FeWdhr4-Q");
                    graphInsideOG.gameMiniature.sprite = SpriteSheet.getByName(cercleMiniaturesGames_sp, "miniature_lw");
                    showImage("lw_0", cercleOtherGames_sp);
                }
            } else {
                graphInsideOG.gameObject.SetActive(false);
                showImage();
            }
        }
        // On vérifie les boutons à afficher / Check which button to display
        if (!isPAUSEMENU) {
            // flagSelection is shown only on the options screen of the menu scene.
            if (newMainMenuMode == MenuBaseModes.options) {
                Instance.flagSelection.SetActive(true);
            } else {
                Instance.flagSelection.SetActive(false);
            }
        }
        // On applique toutes les actions et paramètres correspondants pour les boutons du Menu (affiché ou non)
        foreach (ButtonLine BL in Instance.listeButtonLines) {
            BL.initialiser();
        }
        // On remet à zéro le texte de la description du Menu
        SetDescription(string.Empty, false, true);
    }
    /// <summary>
    /// Works only while the other-game panel is open. The index wraps within 0..3: previous from 0
    /// gives 3, and next from 3 gives 0.
    /// </summary>
    public void changeImage(bool previous = false){
        if (currentMenuMode == MenuBaseModes.insideOther && graphInsideOG.gameObject.activeInHierarchy) {
            if (previous){
                if (currentImageID > 0){
                    currentImageID--;
                } else {
                    currentImageID = 3;
                }
            } else {
                if (currentImageID < 3){
                    currentImageID++;
                } else {
                    currentImageID = 0;
                }
            }
            // The new sprite name is the first three characters of the current name plus the
            // index. Example: the sprite "dw_0" gives the prefix "dw_", and the next step gives
            // "dw_1". The sprite names must therefore have a three-character prefix followed by a
            // digit from 0 to 3.
            Instance.cercleImage.sprite = SpriteSheet.getByName(cercleOtherGames_sp, Instance.cercleImage.sprite.name.Substring(0,3) + currentImageID);
        }
    }
    /// <summary>
    /// An empty name brings back the raw image and the 3D menu and hides the circle picture. Any
    /// other name shows the picture of that name from sps and resets the image index to 0.
    /// </summary>
    public static void showImage(string name = "", Sprite[] sps = null){
        if (name == string.Empty){
            Instance.RAWimg.gameObject.SetActive(true);
            Instance.MainMenu3D.SetActive(true);
            Instance.cercleImage.gameObject.SetActive(false);
        } else {
            Instance.RAWimg.gameObject.SetActive(false);
            Instance.MainMenu3D.SetActive(false);
            Instance.cercleImage.gameObject.SetActive(true);
            currentImageID = 0;
            Instance.cercleImage.sprite = SpriteSheet.getByName(sps, name);
        }
    }
    /// <summary>
    /// Uses != rather than &lt;, so the page stays in range only because it starts at 0 and moves
    /// one step at a time.
    /// </summary>
    public static void missionsSuivantes(){
        if(pageMission != pageMissionMAX){
            pageMission++;
        }
    }
    public static void missionsPrecedentes(){
        if(pageMission != 0){
            pageMission--;
        }
    }
    /// <summary>
    /// Three branches. An enabled button with a key shows the translated sentence followed by "_",
    /// and with no key it hides the text. A disabled button shows the "indispoVersion" word. delete
    /// hides the text. The raw image is toggled opposite to the text only outside the pause menu.
    /// In insideOther both are always hidden.
    /// </summary>
    public static void SetDescription(string descrToTranslate = "", bool buttonEnabled = true, bool delete = false){
        if(currentMenuMode != MenuBaseModes.insideOther) {
            if(buttonEnabled && !delete){
                if(descrToTranslate == string.Empty) {
                    if (!isPAUSEMENU) Instance.RAWimg.gameObject.SetActive(true);
                    Instance.Descr.gameObject.SetActive(false);
                } else {
                    if (!isPAUSEMENU) Instance.RAWimg.gameObject.SetActive(false);
                    Instance.Descr.gameObject.SetActive(true);
                    Instance.Descr.text = MSG.getSentence(descrToTranslate) + "_";
                }
            } else if (!buttonEnabled && !delete){
                if (!isPAUSEMENU) Instance.RAWimg.gameObject.SetActive(false);
                Instance.Descr.gameObject.SetActive(true);
                Instance.Descr.text = MSG.getWord("indispoVersion");
            } else {
                if (!isPAUSEMENU) Instance.RAWimg.gameObject.SetActive(true);
                Instance.Descr.gameObject.SetActive(false);
            }
        } else {
            Instance.RAWimg.gameObject.SetActive(false);
            Instance.Descr.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Each call handles one line id for one action. Click performs the action, and the other
    /// actions set the line text. The blocks below are checked one after another against
    /// currentMenuMode, which stays the same until the end, where a chosen nouveauMode is applied
    /// through initialisation.
    /// </summary>
    public static void MenuButtonAction (ButtonLine bl, BtnLineAction blAction){
        // Stays nothing unless a branch picks a new screen, and in that case no reinitialisation
        // happens.
        MenuBaseModes nouveauMode = MenuBaseModes.nothing;
        // ~~~~~~~~~~~ IF CECA PASSIO
        if (currentMenuMode != MenuBaseModes.insideOther) {
            switch (bl.id) {
                case 20:
                    // Link buttons play the select sound, start filtreChargement and leave
                    // fullscreen before opening the link.
                    if (blAction == BtnLineAction.Click) {
                        BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
                        filtreChargement.lancer();
                        Screen.fullScreen = false;
                        Application.OpenURL ("http://prinodex.com/");
                    } else {
                        bl.setText (blAction, "creerPar", "Beltator", true, true, "author");
                    }
                    break;
                case 21:
                    if (blAction == BtnLineAction.Click) {
                        BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
                        filtreChargement.lancer();
                        Screen.fullScreen = false;
                        // A langageID of 1 opens the first address, and any other value opens the
                        // second one.
                        if (SavedPreferences.langageID.currentValue == 1) {
                            Application.OpenURL ("http://codelyoko.fr/ifscl/");
                        } else {
                            Application.OpenURL ("http://en.codelyoko.fr/ifscl/");
                        }
                    } else {
                        bl.setText (blAction, "siteOfficiel", "");
                    }
                    break;
                case 23:
                    if (blAction == BtnLineAction.Click) {
                        BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
                        Screen.fullScreen = false;
                        filtreChargement.lancer();
                        Application.OpenURL ("https://www.facebook.com/pages/IFSCL-Code-Lyoko-Game/262783280482370");
                    } else {
                        bl.setText (blAction, "IFSCL", string.Empty, false, true, "titre");
                    }
                    break;
                case 24:
                    if (blAction == BtnLineAction.Click) {
                        BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
                        Screen.fullScreen = false;
                        filtreChargement.lancer();
                        Application.OpenURL ("https://www.facebook.com/pages/IFSCL-Code-Lyoko-Game/262783280482370");
                    } else {
                        bl.setText (blAction, "sousTitre", string.Empty, true, true, "titre");
                    }
                    break;
                // The version line toggles between credits and main when clicked.
                case 25:
                    if (blAction == BtnLineAction.Click) {
                        BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
                        if (currentMenuMode == MenuBaseModes.credits) {
                            nouveauMode = MenuBaseModes.main;
                        } else {
                            nouveauMode = MenuBaseModes.credits;
                        }
                    } else {
                        // Builds "#a.b.c" from the first three characters of the version number,
                        // so the number needs at least three digits. Example: 345 gives "#3.4.5".
                        bl.setText (blAction, "#" + VarG.numeroversion.ToString ()[0] + "." + VarG.numeroversion.ToString ()[1] + "." + VarG.numeroversion.ToString ()[2], string.Empty, false, true, "credits");
                    }
                    break;
            }
        }
        // ~~~~~~~~~~~ IF MAIN
        if (currentMenuMode == MenuBaseModes.main) {
            if (bl.id == 22 && blAction == BtnLineAction.Click) {
                bl.setText (blAction, string.Empty, string.Empty, true, false, string.Empty);
            }
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
            }
            switch (bl.id) {
                case 0:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.campagne;
                    } else {
                        bl.setText (blAction, "campaignmode", "", true, true, string.Empty);
                        bl.setOnOff ();
                    }
                    break;
                case 1:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.partieperso;
                    } else {
                        bl.setText (blAction, "customgame", "", true, true, string.Empty);
                    }
                    break;
                case 2:
                    // The quick game sets the game type, fades the music out over 2 seconds and
                    // starts the menu-to-game transition; it sets no mode.
                    if (blAction == BtnLineAction.Click) {
                        VarG.gameType_Untranslated = "quickgame";
                        BanqueSonore.Instance.sourceMusic.DOFade (0, 2);
                        filtreTransition.lancer(TransitionType.menuToGame);
                    } else {
                        bl.setText (blAction, "quickgame", "", true, true, "");
                    }
                    break;
                case 3:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.options;
                    } else {
                        bl.setText (blAction, "options", "", true, false, "");
                    }
                    break;
                case 4:
                    if (blAction == BtnLineAction.Click) {
                        Screen.fullScreen = false;
                        filtreChargement.lancer();
                        Application.OpenURL ("https://www.youtube.com/playlist?list=PL22E20FC527F52BEB");
                    } else {
                        bl.setText (blAction, "medias", "", true, false, "");
                    }
                    break;
                case 5:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.othergames;
                    } else {
                        bl.setText (blAction, "othergames", "", true, false, "");
                    }
                    break;
                case 6:
                    if (blAction == BtnLineAction.Click) {
                        VarG.quitterJeu ();
                    } else {
                        bl.setText (blAction, "quitter", "", true, false, "");
                    }
                    break;

            }
        } else if (bl.id == 22) {
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnRetour);
                if (currentMenuMode == MenuBaseModes.pause) {
                    // Resuming the game chooses no new mode, so initialisation does not run.
                    SavedPreferences.chargeInGameScene ();
                    GameScene.disablePause ();
                } else if (currentMenuMode == MenuBaseModes.options && isPAUSEMENU) {
                    nouveauMode = MenuBaseModes.pause;
                } else if (currentMenuMode == MenuBaseModes.config_generale || currentMenuMode == MenuBaseModes.config_xana) {
                    nouveauMode = MenuBaseModes.partieperso;
                } else if (currentMenuMode == MenuBaseModes.insideOther) {
                    nouveauMode = MenuBaseModes.othergames;
                } else {
                    nouveauMode = MenuBaseModes.main;
                }
            } else if (isPAUSEMENU) {
                bl.setText (blAction, "retourP", "", true, false, ""); //button précédent
            } else {
                bl.setText (blAction, "retour", "", true, false, ""); //button précédent
            }
        }
        // ~~~~~~~~~~~ IF PAUSE
        if (currentMenuMode == MenuBaseModes.pause) {
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnSelect);
            }
            // The pause menu has just two lines: options, and quitting the game through
            // GameScene.gameOver.
            switch (bl.id) {
                case 0:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.options;
                    } else {
                        Debug.Log ("OPTIONS");
                        bl.setText (blAction, "options", string.Empty, true, false, "");
                    }
                    break;
                case 1:
                    if (blAction == BtnLineAction.Click) {
                        GameScene.gameOver (string.Empty, true, true);
                    } else {
                        bl.setText (blAction, "quitterp", "", true, false, "");
                    }
                    break;

            }
        }

        // ~~~~~~~~~~~ IF OTHER GAMES
        if (currentMenuMode == MenuBaseModes.othergames) {
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnOptionSelect);
            }
            // Picking a game stores insideOtherType before the switch to insideOther, because
            // initialisation reads it to fill the panel.
            switch (bl.id) {
                case 0:
                    if (blAction == BtnLineAction.Click) {
                        insideOtherType = OtherGames.lyokowanderer;
                        nouveauMode = MenuBaseModes.insideOther;
                    } else {
                        bl.setText (blAction, "Lyoko Wanderer", "", false, false, "");
                    }
                    break;
                case 1:
                    if (blAction == BtnLineAction.Click) {
                        insideOtherType = OtherGames.doctorwho;
                        nouveauMode = MenuBaseModes.insideOther;
                    } else {
                        bl.setText (blAction, "Doctor Who: A Brilliant Game", "", false, false, "");
                    }
                    break;

            }
        }

        if (currentMenuMode == MenuBaseModes.partieperso) {
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnOptionSelect);
            }
            // Starting a custom game uses the same fade and transition as the quick game, with a
            // different game type.
            switch (bl.id) {
                case 0:
                    if (blAction == BtnLineAction.Click) {
                        VarG.gameType_Untranslated = "customgame";
                        BanqueSonore.Instance.sourceMusic.DOFade (0, 2);
                        filtreTransition.lancer(TransitionType.menuToGame);
                    } else {
                        bl.setText (blAction, "startGame", "", true, false, "");
                    }
                    break;
                case 1:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.config_generale;
                    } else {
                        bl.setText (blAction, "configurationGenerale", "", true, false, "");
                    }
                    break;
                case 2:
                    if (blAction == BtnLineAction.Click) {
                        nouveauMode = MenuBaseModes.config_xana;
                    } else {
                        bl.setText (blAction, "configurationXana", "", true, false, "");
                    }
                    break;
            }
        }

        if (currentMenuMode == MenuBaseModes.config_generale) {
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnOptionSelect);
            }
            // Each id is bound to one preference through actionB. Ids 1, 2 and 9 also store their
            // line so that id 3 can act on them.
            switch (bl.id) {
                case 0:
                    bl.setOnOff();
                    bl.actionB (blAction, string.Empty, SavedPreferences.chosenOperator, false, false, false);
                    // The second text is the translated name of the warrior chosen by the current
                    // chosenOperator value, which is used as an index into LyokoGuerrier.liste.
                    bl.setText (blAction, "operatorSc", MSG.getWord (LyokoGuerrier.liste [SavedPreferences.chosenOperator.currentValue].nom), true, true);
                    break;
                case 1:
                    bl.actionB (blAction, "autoconnexionLyoko", SavedPreferences.autoConnexionLyoko, true, true, false);
                    autoCoLyokoBL = bl;
                    break;
                case 2:
                    bl.setOnOff();
                    bl.actionB (blAction, "autoconnexionCv", SavedPreferences.autoConnexionCoeurVirtuel, true, true, false);
                    autoCoCoeurVBL = bl;
                    break;
                case 3:
                    bl.setOnOff();
                    bl.actionB (blAction, "lyokoOnStartup", SavedPreferences.lyokoOnStartup, true, true, false);
                    // After a click that leaves lyokoOnStartup at 0, each dependent option still
                    // at 1 is passed through actionB again with the same click. This needs the
                    // cached lines of ids 1, 2 and 9 to have been set by earlier calls in this
                    // mode.
                    if (blAction == BtnLineAction.Click && SavedPreferences.lyokoOnStartup.currentValue == 0) {
                        if (SavedPreferences.autoConnexionLyoko.currentValue == 1) {
                            autoCoLyokoBL.actionB (blAction, "autoconnexionLyoko", SavedPreferences.autoConnexionLyoko, true, true, false);
                        }
                        if (SavedPreferences.autoConnexionCoeurVirtuel.currentValue == 1) {
                            autoCoCoeurVBL.actionB (blAction, "autoconnexionCv", SavedPreferences.autoConnexionCoeurVirtuel, true, true, false);
                        }
                        if (SavedPreferences.aelitaOnLyoko.currentValue == 1) {
                            aelitaBL.actionB (blAction, "aelitaOnLyoko", SavedPreferences.aelitaOnLyoko, true, true, false);
                        }
                    }
                    break;
                case 4:
                    bl.actionB (blAction, "garageSkidOnStartup", SavedPreferences.garageSkidOnStartup, true, true, false);
                    bl.setOnOff();
                    break;
                case 5:
                    bl.actionB (blAction, "skidbladnirOnStartup", SavedPreferences.skidbladnirOnStartup, true, true, false);
                    bl.setOnOff();
                    break;
                case 6:
                    bl.actionB (blAction, string.Empty, SavedPreferences.costumesSeason123, false, false, false);
                    // The value 0 shows the first costume choice word, and any other value shows
                    // the second.
                    if (SavedPreferences.costumesSeason123.currentValue == 0) {
                        bl.setText (blAction, "costumes", MSG.getWord ("costumechoix_0"), true, true);
                    } else {
                        bl.setText (blAction, "costumes", MSG.getWord ("costumechoix_1"), true, true);
                    }
                    bl.setOnOff();
                    break;
                case 7:
                    bl.actionB (blAction, "williamXana", SavedPreferences.williamXana, true, true, false);
                    bl.setOnOff();
                    break;
                case 8:
                    bl.actionB (blAction, "franzHopperAlive", SavedPreferences.franzHopperAlive, true, true, false);
                    bl.setOnOff();
                    break;
                case 9:
                    bl.actionB (blAction, "aelitaOnLyoko", SavedPreferences.aelitaOnLyoko, true, true, false);
                    aelitaBL = bl;
                    break;
                case 10:
                    bl.actionB (blAction, "kadicTrouble", SavedPreferences.kadicTrouble, true, true, false);
                    bl.setOnOff();
                    break;
            }
        }

        if (currentMenuMode == MenuBaseModes.config_xana) {
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnOptionSelect);
            }
            // Computed once per call, then passed as the last actionB argument for ids 2 to 12;
            // ids 1 and 13 always pass true.
            bool languageIsFrench = false;
            if (VarG.langage == "fr") {
                languageIsFrench = true;
            }


            switch (bl.id) {
                case 0:
                    bl.actionB (blAction, "xanaAttackOnStartup", SavedPreferences.xanaAttackOnStartup, true, true, false);
                    break;
                case 1:
                    bl.actionB (blAction, "initiative", SavedPreferences.xanaInitiativeLevel, true, true, true);
                    break;
                case 2:
                    bl.actionB (blAction, "reactivity", SavedPreferences.xanaReactivityLevel, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 3:
                    bl.actionB (blAction, "xanaMonsterQuantity", SavedPreferences.xanaMonsterQuantity, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 4:
                    bl.actionB (blAction, "xanaDnaAttacks", SavedPreferences.xanaAdnAttacks, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 5:
                    bl.actionB (blAction, "xanaEarthAttacks", SavedPreferences.xanaEarthAttacks, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 6:
                    bl.actionB (blAction, "xanaSectorAttacks", SavedPreferences.xanaSectorAttacks, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 7:
                    bl.actionB (blAction, "xanaCoreAttacks", SavedPreferences.xanaCoreAttacks, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 8:
                    bl.actionB (blAction, "xanaSkidbladnirAttacks", SavedPreferences.xanaSkidbladnirAttacks, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 9:
                    bl.actionB (blAction, "xanaScyphozoaUse", SavedPreferences.xanaScyphozoaUse, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 10:
                    bl.actionB (blAction, "xanaGuardianUse", SavedPreferences.xanaGuardianUse, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 11:
                    bl.actionB (blAction, "xanaPolymorphUse", SavedPreferences.xanaPolymorphUse, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 12:
                    bl.actionB (blAction, "xanaKolossusUse", SavedPreferences.xanaKolossusUse, true, true, languageIsFrench);
                    bl.setOnOff();
                    break;
                case 13:
                    bl.actionB (blAction, "xanaReplikaQuantity", SavedPreferences.xanaReplikaQuantity, true, true, true);
                    bl.setOnOff();
                    break;
            }
        }
        if (currentMenuMode == MenuBaseModes.options) {
            // Bruitages
            if (blAction == BtnLineAction.Click) {
                BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot (BanqueSonore.Instance.sonMenuBtnOptionSelect);
            }
            switch (bl.id) {
                case 0:
                    // After actionB has handled the click, the stored quality value is applied to
                    // Unity's quality level.
                    bl.actionB (blAction, "quality", SavedPreferences.quality, true, false, false);
                    if (blAction == BtnLineAction.Click) {
                        QualitySettings.SetQualityLevel (SavedPreferences.quality.currentValue);
                    }
                    break;
                case 1:
                    bl.actionB (blAction, "motionBlur", SavedPreferences.motionBlur, true, true, false);
                    // Motion blur is refreshed only when the options are open inside the game
                    // scene, and this runs for every action on this line.
                    if (Application.loadedLevelName == "GameScene") {
                        GameScene.Instance.GetComponent<OptimizationManager>().testAddMotionBlur();
                    }
                    break;
                case 2:
                    // Fullscreen is not stored in preferences; the line reads and toggles
                    // Screen.fullScreen directly.
                    if (blAction == BtnLineAction.Click) {
                        if (Screen.fullScreen) {
                            Screen.fullScreen = false;
                            bl.setText(blAction, "fullscreen", "off");
                        } else {
                            bl.setText (blAction, "fullscreen", "on");
                            Screen.fullScreen = true;
                        }
                    } else {
                        if (Screen.fullScreen == true){
                            bl.setText (blAction, "fullscreen", "on");
                        } else {
                            bl.setText(blAction, "fullscreen", "off");
                        }
                    }
                    break;
                case 3:
                    bl.actionB (blAction, "camSensibility", SavedPreferences.camSensibility, true, false, true);
                    break;
                case 4:
                    bl.actionB (blAction, "superComputerBGNoise", SavedPreferences.superComputerBGNoise, true, false, false);
                    // Runs after every action on this line, so the background noise follows the
                    // new value.
                    BanqueSonore.checkSuperC_noise();
                    break;
                case 5:
                    bl.actionB (blAction, "difficulty", SavedPreferences.difficultyLevel, false, false, false);
                    // The value 0 means easy and 1 means normal; any other value is shown as hard.
                    if (SavedPreferences.difficultyLevel.currentValue == 0) {
                        bl.setText (blAction, "difficulty", MSG.getWord ("easy"));
                    } else if (SavedPreferences.difficultyLevel.currentValue == 1) {
                        bl.setText (blAction, "difficulty", MSG.getWord ("normal"));
                    } else {
                        bl.setText (blAction, "difficulty", MSG.getWord ("hard"));
                    }
                    break;
                case 6:
                    if (blAction == BtnLineAction.Click) {
                        filtreChargement.lancer();
                        Screen.fullScreen = false;
                        // Creates the screenshot folder when it is missing, so that opening it has
                        // a target.
                        if (!System.IO.Directory.Exists (VarG.screenshotPath)) {
                            System.IO.Directory.CreateDirectory (VarG.screenshotPath);
                        }
                        Application.OpenURL (VarG.screenshotPath);
                    } else {
                        bl.setText (blAction, "screenFolder", "", true, true, "");
                    }
                    break;
                case 26:
                    // Reset exists only in the menu scene. Choosing options again reruns
                    // initialisation, so every line shows the default values.
                    if (!isPAUSEMENU) {
                        if (blAction == BtnLineAction.Click) {
                            SavedPreferences.resetToDefault();
                            nouveauMode = MenuBaseModes.options;
                        } else {
                            bl.setText(blAction, "resetAll", "", true, true, "");
                        }
                    }
                    break;
            }
        }
        // On réinitialise le menu en fonction du changement du mode du menu --> que on a changé le currentMode MAIS PAS spécifier INITALISATION en MENU PAUSE
        if (nouveauMode != MenuBaseModes.nothing) {
            initialisation(nouveauMode);
        }
    }
}
