/*
 * Maps preferences.xml to objects with XmlSerializer. The root holds a list of Config entries,
 * each with one int per preference and any other child elements collected in commandesF. Load
 * reads a file, LoadFromText reads a string and Save overwrites the file. getIntList and
 * getStringList turn a Config into the ordered lists that SavedPreferences.chargerValuesFromXML
 * copies by position.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

// preferences.xml: <Contenu><Content><Config>...</Config></Content></Contenu>
[XmlRoot("Contenu")]
public class PreferencesManager {

    [XmlArray("Content"), XmlArrayItem("Config")]
    public List<Config> Content = new List<Config>();

    public class Config {
        // dans l'ordre de SavedPreferences (LevelPreference.liste)
        public int firstlaunchFinished, langageID, chosenOperator, tutoCommandsFinished, tutoCamMapFinished, tutoOldCommandsFinished;
        public int autoConnexionLyoko, autoConnexionCoeurVirtuel, lyokoOnStartup, garageSkidOnStartup, skidbladnirOnStartup, costumesSeason123, williamXana, franzHopperAlive, aelitaOnLyoko, kadicTrouble;
        public int xanaAttackOnStartup, xanaInitiativeLevel, xanaReactivityLevel, xanaMonsterQuantity, xanaAdnAttacks, xanaEarthAttacks, xanaSectorAttacks, xanaCoreAttacks, xanaSkidbladnirAttacks, xanaScyphozoaUse, xanaGuardianUse, xanaPolymorphUse, xanaKolossusUse, xanaReplikaQuantity;
        public int quality, motionBlur, camSensibility, superComputerBGNoise, difficultyLevel;
        /// <summary>
        /// totalGamesPlayed is left out of getIntList.
        /// </summary>
        public int totalGamesPlayed;
        // les commandes des touches F, une balise par FKeyCommandes (FC.name)
        [XmlAnyElement]
        public XmlElement[] commandesF = new XmlElement[0];

        /// <summary>
        /// Holds 35 values, firstlaunchFinished first and difficultyLevel last. They are copied by
        /// position into LevelPreference.liste, so reordering them here shifts every preference.
        /// </summary>
        public List<int> getIntList() {
            return new List<int> { firstlaunchFinished, langageID, chosenOperator, tutoCommandsFinished, tutoCamMapFinished, tutoOldCommandsFinished,
                autoConnexionLyoko, autoConnexionCoeurVirtuel, lyokoOnStartup, garageSkidOnStartup, skidbladnirOnStartup, costumesSeason123, williamXana, franzHopperAlive, aelitaOnLyoko, kadicTrouble,
                xanaAttackOnStartup, xanaInitiativeLevel, xanaReactivityLevel, xanaMonsterQuantity, xanaAdnAttacks, xanaEarthAttacks, xanaSectorAttacks, xanaCoreAttacks, xanaSkidbladnirAttacks, xanaScyphozoaUse, xanaGuardianUse, xanaPolymorphUse, xanaKolossusUse, xanaReplikaQuantity,
                quality, motionBlur, camSensibility, superComputerBGNoise, difficultyLevel };
        }

        public List<string> getStringList() {
            List<string> commandes = new List<string>();
            // Follows FKeyCommandes.liste order. A saved tag with the key's name wins; without it
            // the key keeps its current command, e.g. no F3command element keeps the current F3
            // command.
            foreach (FKeyCommandes FC in FKeyCommandes.liste) {
                XmlElement balise = System.Array.Find(commandesF, e => e.Name == FC.name);
                commandes.Add(balise != null ? balise.InnerText : FC.nom);
            }
            return commandes;
        }
    }

    public static PreferencesManager Load(string path) {
        XmlSerializer serializer = new XmlSerializer(typeof(PreferencesManager));
        // FileMode.Open throws if the file doesn't exist.
        using (FileStream stream = new FileStream(path, FileMode.Open)) {
            return serializer.Deserialize(stream) as PreferencesManager;
        }
    }

    public static PreferencesManager LoadFromText(string text) {
        XmlSerializer serializer = new XmlSerializer(typeof(PreferencesManager));
        return serializer.Deserialize(new StringReader(text)) as PreferencesManager;
    }

    public void Save(string path) {
        XmlSerializer serializer = new XmlSerializer(typeof(PreferencesManager));
        // FileMode.Create replaces any existing file before writing.
        using (FileStream stream = new FileStream(path, FileMode.Create)) {
            serializer.Serialize(stream, this);
        }
    }
}
