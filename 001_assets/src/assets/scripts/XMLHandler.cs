/*
 * Reads and writes the preferences file preferences.xml under VarG.xmlPath. chargerPreferences
 * initialises the F-key commands, creates the XML and screenshot folders if missing, and loads the
 * file only when it exists. It then always saves, so a first run creates the file from current
 * values. sauvegarderPreferences builds the XML text by string concatenation, parses it with
 * PreferencesManager and writes it back.
 */
using UnityEngine;
using System.IO;

public class XMLHandler {

    public void LoadXML(string url) {
    }

    public static void chargerPreferences() {
        Debug.Log("Preferences: chargement XML...");
        // Runs before the file is read and before the save below, which iterates
        // FKeyCommandes.liste.
        FKeyCommandes.initialisation();
        
        if (!Directory.Exists(VarG.xmlPath)) {
            Directory.CreateDirectory(VarG.xmlPath);
        }
        if (!Directory.Exists(VarG.screenshotPath)) {
            Directory.CreateDirectory(VarG.screenshotPath);
        }
        
        if (File.Exists(Path.Combine(VarG.xmlPath, "preferences.xml"))) {
            PreferencesManager PreferencesLoader = PreferencesManager.Load(Path.Combine(VarG.xmlPath, "preferences.xml"));
            SavedPreferences.chargerValuesFromXML(PreferencesLoader.Content[0].getIntList(), PreferencesLoader.Content[0].getStringList(), PreferencesLoader.Content[0].totalGamesPlayed);
            Debug.Log("Preferences: chargement XML terminé!");
        }
        // Runs whether or not the file existed.
        sauvegarderPreferences();
    }

    public static void sauvegarderPreferences() {
        Debug.Log("Preferences: sauvegarde XML...");
        string contenu = string.Empty;
        foreach (LevelPreference pref in LevelPreference.liste) {
            // Each element is prepended, so the output lists preferences in reverse list order;
            // F-key entries and then totalGamesPlayed end up before them.
            contenu = "<" + pref.nom + ">" + pref.currentValue.ToString() + "</" + pref.nom + ">" + contenu;
        }
        foreach (FKeyCommandes FC in FKeyCommandes.liste) {
            contenu = "<" + FC.name + ">" + FC.nom + "</" + FC.name + ">" + contenu;
        }
        contenu = "<totalGamesPlayed>" + SavedPreferences.totalGamesPlayed + "</totalGamesPlayed>" + contenu;
        // The text is parsed with LoadFromText before Save, so it must be well-formed XML.
        string xmlText = "<Contenu><Content><Config>" + contenu + "</Config></Content></Contenu>";
        PreferencesManager PreferencesLoader = PreferencesManager.LoadFromText(xmlText);
        if (!Directory.Exists(VarG.xmlPath)) {
            Directory.CreateDirectory(VarG.xmlPath);
        }
        PreferencesLoader.Save(Path.Combine(VarG.xmlPath, "preferences.xml"));
        Debug.Log("Preferences: sauvegarde XML terminée!");
    }

}
