using System.Collections.Generic;

//commande lancée par une touche F (F1 à F10), enregistrée dans preferences.xml sous la balise name
public class FKeyCommandes {
    public static FKeyCommandes F1command, F2command, F3command, F4command, F5command, F6command, F7command, F8command, F9command, F10command;
    public static List<FKeyCommandes> liste = new List<FKeyCommandes>();
    public string name;
    public string nom;

    FKeyCommandes(string n, string commande) {
        name = n;
        nom = commande;
        liste.Add(this);
    }

    //commandes par défaut, avant celles lues dans preferences.xml
    public static void initialisation() {
        liste.Clear();
        F1command = new FKeyCommandes("F1command", "help");
        F2command = new FKeyCommandes("F2command", "vmap");
        F3command = new FKeyCommandes("F3command", "superscan");
        F4command = new FKeyCommandes("F4command", "scanners");
        F5command = new FKeyCommandes("F5command", "energystat");
        F6command = new FKeyCommandes("F6command", "lyokoconnect");
        F7command = new FKeyCommandes("F7command", "link");
        F8command = new FKeyCommandes("F8command", "journalj");
        F9command = new FKeyCommandes("F9command", "debug");
        F10command = new FKeyCommandes("F10command", "legend");
    }

    //la touche garde sa commande aux parties suivantes
    public static void SetValue(int touche, string commande) {
        liste[touche - 1].nom = commande;
        XMLHandler.sauvegarderPreferences();
    }
}
