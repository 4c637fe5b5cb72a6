/*
 * Keeps reference stats per named entity in a static registry: each constructor call adds itself
 * to liste, and get returns the first entry with that exact name, or null. traduire fills the
 * translated names. initialisation rebuilds each entry's four attack names and descriptions from
 * MSG, using character-specific keys when they exist.
 */
using System.Collections.Generic;

// Caractéristiques de référence d'une entité de Lyoko (vitesse, attaque, défense, attaques)
public class RefLyokoLife
{
	public static List<RefLyokoLife> liste = new List<RefLyokoLife>();

	public string nom;
	public string nomTraduit = string.Empty;
	public float vitesse;
	public float attaque;
	public float defense;
	public bool xana;//créature de xana

	public List<string> attaquesListe = new List<string>();
	public List<string> attaquesListeDESCR = new List<string>();

	public RefLyokoLife(string NOM, float VITESSE, float ATTAQUE, float DEFENSE, bool XANA)
	{
		nom = NOM;
		vitesse = VITESSE;
		attaque = ATTAQUE;
		defense = DEFENSE;
		xana = XANA;
		liste.Add(this);
	}

	public static RefLyokoLife get(string a)
	{
		foreach (RefLyokoLife r in liste)
		{
			if (r.nom == a)
			{
				return r;
			}
		}
		return null;
	}

	public static void traduire()
	{
		foreach (RefLyokoLife r in liste)
		{
			r.nomTraduit = MSG.getWord(r.nom);
		}
	}

	// attaques normale, puissante, massive, spéciale : celles du personnage, sinon les génériques
	public static void initialisation()
	{
		foreach (RefLyokoLife r in liste)
		{
			// Cleared first, so a repeated call doesn't append a second set of four.
			r.attaquesListe.Clear();
			r.attaquesListeDESCR.Clear();
			foreach (string t in new string[] { "normale", "puissante", "massive", "speciale" })
			{
				r.attaquesListe.Add(mot("att_" + t + "_" + r.nom, "att_" + t + "_name"));
				// The first three descriptions are always generic; only speciale may have a
				// character-specific one.
				r.attaquesListeDESCR.Add(t == "speciale" ? mot("att_speciale_" + r.nom + "_description", "att_speciale_name") : MSG.getWord("att_" + t + "_description"));
			}
		}
	}

	static string mot(string cle, string cleGenerique)
	{
		// The specific key is used only if it is among MSG.wordsInstance.rowNames, e.g. a missing
		// att_normale key for the entity falls back to att_normale_name.
		return MSG.getWord(System.Array.IndexOf(MSG.wordsInstance.rowNames, cle) >= 0 ? cle : cleGenerique);
	}
}
