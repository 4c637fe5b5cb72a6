// The scenes' builders: what each Unity scene held that the scripts use, made of blank objects carrying the game's
// components (their serialized references get blank children, as the README's stand-in says), with the references between objects
// of the same scene and the inspector-wired events of these objects set as the scene would hold them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder is registered under the name the scripts load it by; Results sends its button
    /// to the name given here to MenuScene.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("MenuScene", MenuScene);
        Engine.RegisterScene("GameScene", GameScene);
        Engine.RegisterScene("Results", Results);
    }

    /// <summary>
    /// Takes the component types to put on a new object under parent; the builders pass null for
    /// the objects they place at the top of the scene, such as VarG and the EventSystem.
    /// </summary>
    static GameObject Make(string name, Transform parent, params Type[] components)
    {
        return Placeholders.Make(name, parent, components);
    }

    // A menu line: its text and button, the click wired to ButtonLine.OnPointerClick.
    static List<ButtonLine> Lines(Transform parent, IEnumerable<int> ids)
    {
        var lines = new List<ButtonLine>();
        foreach (int id in ids)
        {
            // Objects are named by id, so ids 3 and 20 give line3 and line20, and the lines come
            // back in the order of the ids.
            ButtonLine line = Make("line" + id, parent, typeof(Text), typeof(Button), typeof(ButtonLine)).GetComponent<ButtonLine>();
            line.GetComponent<Button>().onClick.AddListener(line.OnPointerClick);
            lines.Add(line);
        }
        return lines;
    }

    static void MenuScene()
    {
        Make("VarG", null, typeof(VarG));
        Make("BanqueSonore", null, typeof(BanqueSonore));
        Transform canvas = Make("Canvas", null, typeof(Canvas)).transform;
        MenuBase menu = Make("MenuBase", canvas, typeof(MenuBase)).GetComponent<MenuBase>();
        // Range(0, 14) gives ids 0 to 13 and Range(20, 7) gives 20 to 26, so the main menu has 21
        // lines and no ids 14 to 19.
        menu.listeButtonLines = Lines(menu.transform, Enumerable.Range(0, 14).Concat(Enumerable.Range(20, 7)));
        // Both filters hang under the canvas beside the menu, not inside it; the game scene builds
        // its own pair and shares it with its pause menu.
        menu.filtreChargementLOAD = Make("FiltreChargement", canvas, typeof(Animator), typeof(FiltreChargement)).GetComponent<FiltreChargement>();
        menu.filtreTransitionLoad = Make("FiltreTransition", canvas, typeof(FiltreTransition)).GetComponent<FiltreTransition>();
        // The three links are read through the menu's references as Make left them, and each gets
        // a Button whose click calls the link's OnPointerClick.
        foreach (ButtonOtherGame link in new[] { menu.graphInsideOGLoad.gameNews, menu.graphInsideOGLoad.gameSocial, menu.graphInsideOGLoad.gameTrailer })
            link.gameObject.AddComponent<Button>().onClick.AddListener(link.OnPointerClick);
        // Only the game scene adds StandaloneInputModuleCustom to its EventSystem; this one
        // carries the EventSystem alone.
        Make("EventSystem", null, typeof(UnityEngine.EventSystems.EventSystem));
    }

    /// <summary>
    /// The index of a name sets its sector's place: sector s sits at local x 1000 * s, so Carthage,
    /// the fifth, is at 4000.
    /// </summary>
    static readonly string[] sectors = { "Montagne", "Desert", "Foret", "Banquise", "Carthage" };

    static void GameScene()
    {
        Make("VarG", null, typeof(VarG));
        Make("BanqueSonore", null, typeof(BanqueSonore));
        Transform canvas = Make("Canvas", null, typeof(Canvas)).transform;
        var filtreChargement = Make("FiltreChargement", canvas, typeof(Animator), typeof(FiltreChargement)).GetComponent<FiltreChargement>();
        var filtreTransition = Make("FiltreTransition", canvas, typeof(FiltreTransition)).GetComponent<FiltreTransition>();
        // The transition filter starts inactive here, while the menu scene leaves its own one
        // active.
        filtreTransition.gameObject.SetActive(false);

        // the interface: background, top bar, windows, transfer bar, the loading animation
        Make("BackgroundInGame", canvas, typeof(Image), typeof(FondInterface));
        InterfaceBoutonsHaut topBar = Make("InterfaceBoutonsHaut", canvas, typeof(CanvasGroup), typeof(InterfaceBoutonsHaut)).GetComponent<InterfaceBoutonsHaut>();
        // Six named buttons then shortcut1 to shortcut8 make fourteen, added to topBar.buttons in
        // this order, so index 6 is shortcut1.
        foreach (string name in new[] { "menu", "fullscreen", "search", "sound", "screen", "terminal" }.Concat(Enumerable.Range(1, 8).Select(i => "shortcut" + i)))
        {
            UpperButton button = Make(name, topBar.transform, typeof(Button), typeof(UpperButton)).GetComponent<UpperButton>();
            button.GetComponent<Button>().onClick.AddListener(button.Clic);
            topBar.buttons.Add(button);
        }
        Make("fenetresContainer", canvas);
        Make("BarreTransfert", canvas, typeof(CanvasGroup), typeof(Barretransfgraph));
        GameObject chargeur = Make("ChargeurCLP", canvas, typeof(Animator), typeof(ChargeurCLP));
        GameObject bgTexte = Make("BGtexte", canvas, typeof(Text));
        MenuBase menuPause = Make("MenuPause", canvas, typeof(MenuBase)).GetComponent<MenuBase>();
        // The pause menu takes ids 0 to 6 plus 22 and 26, nine lines.
        menuPause.listeButtonLines = Lines(menuPause.transform, Enumerable.Range(0, 7).Concat(new[] { 22, 26 }));
        menuPause.filtreChargementLOAD = filtreChargement;
        menuPause.filtreTransitionLoad = filtreTransition;
        Make("EventSystem", null, typeof(UnityEngine.EventSystems.EventSystem), typeof(StandaloneInputModuleCustom));

        // the 3D world: the sectors with their towers and places, the map's cameras and markers
        Transform lyoko = Make("lyoko3D", null, typeof(Lyoko3D)).transform;
        // Each of the five sectors gets ten towers and one limit, fifty towers in all.
        for (int s = 0; s < sectors.Length; s++)
        {
            Territoire sector = Make("GetTerritoire" + sectors[s], lyoko, typeof(Territoire)).GetComponent<Territoire>();
            sector.transform.localPosition = new Vector3(1000f * s, 0f, 0f);
            for (int i = 0; i < 10; i++)
            {
                Tour tour = Make("tour" + (i + 1), sector.transform, typeof(MeshRenderer), typeof(Tour), typeof(FollowOnClick)).GetComponent<Tour>();
                // 0.628 rad is about a tenth of a turn, so the ten towers ring the sector at
                // radius 60, each coordinate floored: i = 0 gives (60, 0, 0), i = 1 gives (48, 0,
                // 35).
                tour.transform.localPosition = new Vector3(Mathf.Floor(60f * Mathf.Cos(i * 0.628f)), 0f, Mathf.Floor(60f * Mathf.Sin(i * 0.628f)));
                sector.listeTours.Add(tour);
                // A tower goes in both lists; listeEmplacements then takes the limit too, so it
                // ends with eleven entries, the limit at index 10.
                sector.listeEmplacements.Add(tour);
            }
            Extremity limite = Make("limite", sector.transform, typeof(Extremity)).GetComponent<Extremity>();
            // At x 120 the limit lies outside the ring of towers, whose farthest x is 60.
            limite.transform.localPosition = new Vector3(120f, 0f, 0f);
            sector.listeEmplacements.Add(limite);
        }
        foreach (string name in new[] { "RTCam_Locator", "PositionCamPanorama" }) Make(name, null, typeof(Camera));
        Make("RTCam_LyokoMap", null, typeof(Camera), typeof(H_camera));
        Make("RTCam_Strategic", null, typeof(Camera), typeof(RtsCamera), typeof(RtsCameraMouse));
        Make("SeparatedSectorElements", null);
        Make("3D_sectorMeshSeparated", null, typeof(MeshFilter));
        Make("transLG", null, typeof(TransLG));
        Make("FXtarget", null, typeof(TargetFX));
        Make("MiniCarteTour", null, typeof(MiniCarteTour));
        Make("MiniCarteCrd", null, typeof(MiniCarteCrd));
        Make("TourSuperscan", null, typeof(TourSuperscan));
        Make("journalJeremie3D", null, typeof(Jeremie3D));
        Make("Marabounta", null);
        Make("grillesConnexion3D", null);
        Make("Camera_GrilleConnexion", null, typeof(Camera));
        Make("LguideTesteurVirt", null, typeof(MeshRenderer));
        Make("ObjectiveLineLoad", null, typeof(LineRenderer), typeof(ObjectiveLine));

        // the GameScene object and its inspector references
        global::GameScene game = Make("GameScene", null, typeof(ColorParameters), typeof(OptimizationManager), typeof(global::GameScene)).GetComponent<global::GameScene>();
        game.chargeurLoad = chargeur;
        game.BGtexteLoad = bgTexte;
        game.filtreChargementLOAD = filtreChargement;
        game.filtreTransitionLoad = filtreTransition;
        // DestroyImmediate removes it at once, where Destroy would wait until the end of the
        // frame.
        UnityEngine.Object.DestroyImmediate(game.menuPause.gameObject); // the blank one would take MenuBase.Instance
        game.menuPause = menuPause;
        // The Animator and AnimationEvents go on the object that the GameScene's main camera
        // reference already points to.
        game.mainCam.gameObject.AddComponent<Animator>();
        game.mainCam.gameObject.AddComponent<AnimationEvents>();
    }

    // The end of a game (GameScene.filtreEndTransition): no script of the game belongs to it; its button leads back to the menu.
    static void Results()
    {
        Transform canvas = Make("Canvas", null, typeof(Canvas)).transform;
        Button menu = Make("menu", canvas, typeof(Text), typeof(Button)).GetComponent<Button>();
        menu.GetComponent<Text>().text = "menu";
        // Loads by the same name that Register gives the menu builder.
        menu.onClick.AddListener(() => Application.LoadLevel("MenuScene"));
        Make("EventSystem", null, typeof(UnityEngine.EventSystems.EventSystem));
    }
}
