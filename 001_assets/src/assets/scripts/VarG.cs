/*
 * Keeps game-wide settings and shared objects in static fields, so any script reads them as VarG.x
 * without holding a reference to the component. Many fields get their values in their
 * initialisers, but the lookup lists, the supercalculateurs objects and the save paths stay empty
 * or null until the first VarG's Awake runs, so code that reads them must run after that. Awake
 * keeps one instance alive across scene loads and destroys any later copy before it can append to
 * the static lists a second time. quitterJeu ends the process in a build and does nothing in the
 * editor.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;
using System.Diagnostics;
using GamepadInput;
using Edelweiss.Coroutine;
using System.IO;

public class VarG : MonoBehaviour {
    /// <summary>
    /// Set by the first Awake; later instances find it set and destroy themselves.
    /// </summary>
    static VarG instance;

    /// <summary>
    /// Built in Awake under the user's Documents folder; screenshotPath and xmlPath are subfolders
    /// of it.
    /// </summary>
    public static string savePath;
    public static string screenshotPath;
    public static string xmlPath;

    public static List<int> chanceAtkVehicule = new List<int>();

    /// <summary>
    /// Forms part of the save folder name in Awake, so a new value gives a separate save folder.
    /// </summary>
    public static string numeroversion = "301";
    public static string langage = "en";
    public static string gameType_Untranslated = "quickgame";
    public static List<string> langagesListe = new List<string>();
    public static bool debug = false;
    public static bool debugBETA = false;
    public static bool initDebugMer = false;
    public static bool jeuRestart;
    public static bool ModeMission = false;
    public static bool premieraffMENU;
    public static bool fullscreena = false;
    public static bool autoSuperscann = true;
    public static bool modePause;
    public static bool clipping = true;
    public static bool ouvertureresultat;
    public static bool Modificateurvoix;
    public static bool scannencours;
    public static string codeRoom = "justthisonceeverybodylives";
    public static int gamePlayedcount = 1;
    public static int randomLG_menu_missions;
    public static int typeCombatSelection = 0;
    public static int RVLP;
    public static Sprite cprofondeurs = new Sprite();
    public static uint nbcurseursCharge;
    public static List<Fenetre> fenetresInterditesList = new List<Fenetre>();
    public static int IDuniqueSuiveur = 1000;
    public static Sprite CONTENEURguide = new Sprite();
    public static string arretdefilement = string.Empty;
    public static List<string> campNames = new List<string>();
    // sauvegarde xls
    public static List<string> perdusliste = new List<string>();
    public static List<string> transfertliste = new List<string>();
    public static List<string> scannliste = new List<string>();
    public static List<string> virtliste = new List<string>();
    public static List<string> frontiereliste = new List<string>();
    public static List<string> devirtliste = new List<string>();
    public static List<string> selectionliste = new List<string>();
    public static List<string> selectionlisteREF = new List<string>();
    public static float fermeturedistante = -1;
    public static string telephoneindic = string.Empty;

    // difficultés
    public static int difficultyLEVEL = 1;
    /// <summary>
    /// Filled in Awake with a fixed list of names; entries are appended, so each name's position
    /// follows the order written there.
    /// </summary>
    public static List<string> nf = new List<string>();
    /// <summary>
    /// The three attack parameter sets, which Awake adds to difficultyAtk in this order.
    /// </summary>
    public static DifficultyParameter d_ATK1 = new DifficultyParameter(0, 1, 2, 0, 0);
    public static DifficultyParameter d_ATK2 = new DifficultyParameter(0, 2, 3, 0, 0);
    public static DifficultyParameter d_ATK3 = new DifficultyParameter(0, 3, 4, 0, 0);
    public static List<DifficultyParameter> difficultyAtk = new List<DifficultyParameter>();
    public static List<int> difficultyVitesseTimers = new List<int>();
    public static List<int> difficultyTimeSpectreXana = new List<int>();
    public static List<int> difficultyFrontierTime = new List<int>();
    public static List<int> difficultyLabyrintheCarthage = new List<int>();
    public static List<int> coutPolymorphage = new List<int>();
    public static List<float> difficultyTimeMultiplier = new List<float>();

    // guerriers lyoko / topdef
    public static string part = "goodman";
    /// <summary>
    /// Created by the static initialisers when the class is first used, so unlike the
    /// supercalculateurs they exist before any Awake runs.
    /// </summary>
    public static LyokoGuerrier aelita = new LyokoGuerrier("aelita", "01-55-32-55-55", "A");
    public static LyokoGuerrier odd = new LyokoGuerrier("odd", "01-55-32-12-58", "O");
    public static LyokoGuerrier ulrich = new LyokoGuerrier("ulrich", "01-55-32-91-33", "U");
    public static LyokoGuerrier yumi = new LyokoGuerrier("yumi", "01-55-32-10-09", "Y");
    public static LyokoGuerrier william = new LyokoGuerrier("william", "01-26-55-55-55", "W");
    public static LyokoGuerrier jeremie = new LyokoGuerrier("jeremie", "----------------", "J");
    public static LyokoGuerrier franz = new LyokoGuerrier("franz", "----------------", "F");

    // vehicules
    public static Overvehicule overwing = new Overvehicule("overwing");
    public static Overvehicule overbike = new Overvehicule("overbike");
    public static Overvehicule overboard = new Overvehicule("overboard");

    public static List<string> vehiculesNames = new List<string>();
    public static List<string> possiblesPassagers = new List<string>();

    // configuration supercalculateurs
    public static Supercalculateurs scFrance;
    public static Supercalculateurs scAmazonie;
    public static Supercalculateurs scNouveauMexique;
    public static Supercalculateurs scJapon;
    public static Supercalculateurs scSiberie;
    public static Supercalculateurs scStationSpatiale;
    // configuration scanners
    public static Scanner scanner0;
    public static Scanner scanner1;
    public static Scanner scanner2;
    // configuration mondes virtuels
    // lyoko
    public static MondeVirtuel MV_reseau; // (couleurs MV_lyoko)
    public static MondeVirtuel MV_lyoko; // (couleurs MV_lyoko)
    // replikas
    public static MondeVirtuel MV_replika_montagne;
    public static MondeVirtuel MV_replika_desert;
    public static MondeVirtuel MV_replika_foret;
    public static MondeVirtuel MV_replika_banquise;
    public static MondeVirtuel MV_replika_carthage;

    // configuration territoires
    public static Territoire montagne;
    public static Territoire desert;
    public static Territoire foret;
    public static Territoire banquise;
    public static Territoire carthage;
    public static Territoire replika_montagne;
    public static Territoire replika_desert;
    public static Territoire replika_foret;
    public static Territoire replika_banquise;
    public static Territoire replika_carthage;

    // configuration Koloss / Gardien
    public static GardienFonctions gardienFonction;
    public static MeduseFonctions meduseFonction;
    public static KalamarFonctions kalamarFonction;
    public static KolosseFonctions kolosseFonction;
    public static DarkWilliamFonctions darkWilliamFonction;
    

    /// <summary>
    /// Singleton setup: the first instance registers itself and fills the shared lists and paths,
    /// and any later one removes its GameObject and returns early.
    /// </summary>
    public void Awake() {
        // Unity's bool conversion is false for null or for a destroyed object, so a destroyed
        // instance lets a new one take over.
        if(instance) {
            // Destroys the whole duplicate GameObject, including any other components on it; the
            // return keeps the static lists from getting duplicate entries.
            Destroy(gameObject);
            return;

        } else {
            instance = this;
            // Keeps the surviving object across scene loads so the guard above keeps finding it.
            DontDestroyOnLoad(this);
            // DOTween
            DOTween.Init();
            // listes
            campNames.AddMany(new string[] { "xana", "jeremie", "hopper", "lyoko" });

            nf.AddMany(new string[] {"console de commandes", "téléphone", "Immu's Room", "transition", "scanners", "retour vers le passé",
                "carte", "superscan", "coeur virtuel", "overwing", "overbike", "overboard", "reboot", "carte de scann", "com 1 ", "com 2", "com 3",
                "com 4", "com 5", "localisateur", "climatisation sc", "lecteur cd", "création de lyoko", "console de code", "caméras", "aide",
                "kadikeon", "materialisation aelita", "journal video", "monte charge", "inhibiteurs", "web spirale", "rechargement fleche laser",
                "transporteur", "memoire lyoko guerrier", "debug", "réseau électrique", "carte ville", "?xana?", "scannVirtuel", "gestion adn",
                "journal decrypt", "journal hopper", "contrôle satellite", "analyse spatiale", "crypto smasher", "virt différée 1",
                 "virt différée 2", "virt différée 3", "compte à rebours", "element zoom", "marabounta", "cadenas", "transfert énergie",
                 "encryptage audio", "clonage aelita", "connexion lyoko", "xana terrestre", "hopper vie", "graphique énergie", "interface carthage",
                "anomalie", "-anomalie-", "--anomalie--", "---anomalie---", "----anomalie----", "materialisation garage skid", "materialisation skid",
                "controle skid", "regen skid", "arrimage skid" });

            // difficultyAtk now holds the three attack sets in the order ATK1, ATK2, ATK3.
            difficultyAtk.AddMany(new DifficultyParameter[] { d_ATK1, d_ATK2, d_ATK3 });

            // supercalculateurs
            scFrance = new Supercalculateurs("France");
            scAmazonie = new Supercalculateurs("Amazonie");
            scNouveauMexique = new Supercalculateurs("Nouveau Mexique");
            scJapon = new Supercalculateurs("Japon");
            scSiberie = new Supercalculateurs("Siberie");
            scStationSpatiale = new Supercalculateurs("Station Spatiale Internationale");

            // Listes
            difficultyVitesseTimers.AddMany(new int[]{100,80,40});
            difficultyTimeSpectreXana.AddMany(new int[]{30,20,10});
            difficultyFrontierTime.AddMany(new int[] { 4000, 3500, 3000 });
            difficultyLabyrintheCarthage.AddMany(new int[] { 3, 2, 1 });
            // Holds five values, from 0 to 80 in steps of 20, unlike the three-value tables around
            // it.
            chanceAtkVehicule.AddMany(new int[] { 0, 20, 40, 60, 80 });
            coutPolymorphage.AddMany(new int[] { 6, 4, 2 });
            difficultyTimeMultiplier.AddMany(new float[] { 1.2f, 1f, 0.8f });
            // Position 0 holds an empty entry, so the four vehicle names sit at positions 1 to 4.
            vehiculesNames.AddMany(new string[] { string.Empty, "Overbike", "Overboard", "Overwing", "Manta_noire" });
            possiblesPassagers.AddMany(new string[] { "aelita", "odd", "ulrich", "yumi", "william" });
            // IMPORTANT
            langagesListe.AddMany(new string[] { "en", "fr", "it", "es", "pl" });

            // Path.Combine appends a folder whose name ends in numeroversion, so with the default
            // value the folder name ends in 301. The two paths below are built from savePath, so
            // it must be set first.
            savePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "RalveVex/IFSCL" + numeroversion);
            screenshotPath = Path.Combine(savePath, "SCREENSHOTS");
            xmlPath = Path.Combine(savePath, "XML");
        }
    }

    /// <summary>
    /// In a build this kills the current process at once, so Unity's normal quit sequence and its
    /// handlers don't run; inside the editor the call has no effect.
    /// </summary>
    public static void quitterJeu() {
        if (!Application.isEditor) {
            Process.GetCurrentProcess().Kill();
        }
    }
}
