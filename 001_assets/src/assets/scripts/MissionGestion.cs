using UnityEngine;

// Mission en cours du mode mission (ID 0: aucune mission)
public static class MissionGestion {

    public static bool resultat;
    public static int ID;
    public static int etapeActuelle;

    // fin de mission: retour au menu, le résultat est gardé
    public static void chargeMenu() {
        RAZ.by_restart();
        Application.LoadLevel("MenuScene");
    }

    public static void deleteAll() {
        ID = 0;
        etapeActuelle = 0;
    }
}
