/*
 * Declares the saved preferences as static LevelPreferences, with the game count kept as a plain
 * int. chargerValuesFromXML copies the int and string lists from PreferencesManager.Config into
 * LevelPreference.liste and FKeyCommandes.liste by position. resetToDefault restores the defaults
 * and applies the quality level. chargeInGameScene pushes quality, motion blur, supercomputer
 * noise and difficulty into the running game scene.
 */
using UnityEngine;
using System.Collections.Generic;

// Préférences sauvegardées dans preferences.xml (LevelPreference: nom, valeur max, valeur par défaut, valeur "aucun")
public static class SavedPreferences {

    public static int totalGamesPlayed;

    /// <summary>
    /// Static fields initialise in declaration order, which must stay aligned with
    /// Config.getIntList because values are assigned by index.
    /// </summary>
    public static LevelPreference firstlaunchFinished = new LevelPreference("firstlaunchFinished", 1, 0);
    public static LevelPreference langageID = new LevelPreference("langageID", 4, 0); // en, fr, it, es, pl
    /// <summary>
    /// The default equals the maximum, 5, the last of the six.
    /// </summary>
    public static LevelPreference chosenOperator = new LevelPreference("chosenOperator", 5, 5); // LyokoGuerrier.liste: aelita..jeremie
    public static LevelPreference tutoCommandsFinished = new LevelPreference("tutoCommandsFinished", 1, 0);
    public static LevelPreference tutoCamMapFinished = new LevelPreference("tutoCamMapFinished", 1, 0);
    public static LevelPreference tutoOldCommandsFinished = new LevelPreference("tutoOldCommandsFinished", 1, 0);
    // configuration générale
    public static LevelPreference autoConnexionLyoko = new LevelPreference("autoConnexionLyoko", 1, 0);
    public static LevelPreference autoConnexionCoeurVirtuel = new LevelPreference("autoConnexionCoeurVirtuel", 1, 0);
    public static LevelPreference lyokoOnStartup = new LevelPreference("lyokoOnStartup", 1, 1);
    public static LevelPreference garageSkidOnStartup = new LevelPreference("garageSkidOnStartup", 1, 0);
    public static LevelPreference skidbladnirOnStartup = new LevelPreference("skidbladnirOnStartup", 1, 0);
    public static LevelPreference costumesSeason123 = new LevelPreference("costumesSeason123", 1, 1); // 0: saisons 1,2,3 - 1: saison 4
    public static LevelPreference williamXana = new LevelPreference("williamXana", 1, 0);
    public static LevelPreference franzHopperAlive = new LevelPreference("franzHopperAlive", 1, 0);
    public static LevelPreference aelitaOnLyoko = new LevelPreference("aelitaOnLyoko", 1, 0);
    public static LevelPreference kadicTrouble = new LevelPreference("kadicTrouble", 1, 0);
    // configuration xana
    public static LevelPreference xanaAttackOnStartup = new LevelPreference("xanaAttackOnStartup", 1, 0);
    /// <summary>
    /// Level n gives Xana an (n+1)/10 chance to activate a tower when it holds none; the default 1
    /// means 20%.
    /// </summary>
    public static LevelPreference xanaInitiativeLevel = new LevelPreference("xanaInitiativeLevel", 3, 1);
    /// <summary>
    /// Sets Xana's turn period to 1000/(n+1) ticks and its (n+1)/10 chance to answer Jérémie's
    /// tower; the default 1 gives 500 ticks and 20%.
    /// </summary>
    public static LevelPreference xanaReactivityLevel = new LevelPreference("xanaReactivityLevel", 3, 1);
    /// <summary>
    /// The number of monsters Xana keeps on each tower or core task; default 2.
    /// </summary>
    public static LevelPreference xanaMonsterQuantity = new LevelPreference("xanaMonsterQuantity", 4, 2, true);
    /// <summary>
    /// At 0 the méduse always xanatifies; otherwise chance(n), n×10%, decides DNA theft.
    /// </summary>
    public static LevelPreference xanaAdnAttacks = new LevelPreference("xanaAdnAttacks", 4, 2, true);
    /// <summary>
    /// Chance per turn, n×10%, for an Earth spectre, and for grid charging when a random tower is
    /// activated.
    /// </summary>
    public static LevelPreference xanaEarthAttacks = new LevelPreference("xanaEarthAttacks", 4, 2, true);
    /// <summary>
    /// Chance that a released méduse starts a plan to have a xanatified warrior destroy a sector.
    /// </summary>
    public static LevelPreference xanaSectorAttacks = new LevelPreference("xanaSectorAttacks", 4, 2, true);
    /// <summary>
    /// Chance of a core attack when the chosen hero is in Carthage.
    /// </summary>
    public static LevelPreference xanaCoreAttacks = new LevelPreference("xanaCoreAttacks", 4, 2, true);
    public static LevelPreference xanaSkidbladnirAttacks = new LevelPreference("xanaSkidbladnirAttacks", 4, 2, true);
    /// <summary>
    /// Each creature preference is both a per-turn chance, n×10%, and a cap on releases; the
    /// polymorph level only sets the chance and allows the decryption clone.
    /// </summary>
    public static LevelPreference xanaScyphozoaUse = new LevelPreference("xanaScyphozoaUse", 4, 2, true);
    public static LevelPreference xanaGuardianUse = new LevelPreference("xanaGuardianUse", 4, 2, true);
    public static LevelPreference xanaPolymorphUse = new LevelPreference("xanaPolymorphUse", 4, 2, true);
    public static LevelPreference xanaKolossusUse = new LevelPreference("xanaKolossusUse", 4, 2, true);
    public static LevelPreference xanaReplikaQuantity = new LevelPreference("xanaReplikaQuantity", 4, 2, true);
    // options
    public static LevelPreference quality = new LevelPreference("quality", 3, 3);
    /// <summary>
    /// 1 enables the virtual map's motion blur.
    /// </summary>
    public static LevelPreference motionBlur = new LevelPreference("motionBlur", 1, 0);
    public static LevelPreference camSensibility = new LevelPreference("camSensibility", 3, 1);
    public static LevelPreference superComputerBGNoise = new LevelPreference("superComputerBGNoise", 1, 1);
    public static LevelPreference difficultyLevel = new LevelPreference("difficultyLevel", 2, 1); // facile, normal, difficile

    // valeurs dans l'ordre de LevelPreference.liste et de FKeyCommandes.liste (PreferencesManager.Config)
    public static void chargerValuesFromXML(List<int> valeurs, List<string> commandesF, int parties) {
        totalGamesPlayed = parties; // premier accès: crée les préférences avant de lire LevelPreference.liste
        // Copied by position: a shorter list leaves later preferences untouched, and a longer one
        // throws ArgumentOutOfRangeException.
        for (int i = 0; i < valeurs.Count; i++) {
            LevelPreference.liste[i].currentValue = valeurs[i];
        }
        // F-key commands follow the same positional rule against FKeyCommandes.liste.
        for (int i = 0; i < commandesF.Count; i++) {
            FKeyCommandes.liste[i].nom = commandesF[i];
        }
    }

    public static void resetToDefault() {
        foreach (LevelPreference pref in LevelPreference.liste) {
            // Only LevelPreferences reset; totalGamesPlayed and the F-key commands keep their
            // values.
            pref.resetValue();
        }
        // The engine's quality level is applied at once to match the restored default.
        QualitySettings.SetQualityLevel(quality.currentValue);
    }

    // applique les options en jeu (retour du menu pause); la sensibilité caméra est lue par la carte virtuelle
    public static void chargeInGameScene() {
        QualitySettings.SetQualityLevel(quality.currentValue);
        // Needs GameScene.Instance with an OptimizationManager, so it works only in the game
        // scene.
        GameScene.Instance.GetComponent<OptimizationManager>().testAddMotionBlur();
        BanqueSonore.checkSuperC_noise();
        // VarG.difficultyLEVEL is a separate copy and changes only when this method runs.
        VarG.difficultyLEVEL = difficultyLevel.currentValue;
    }
}
