/*
 * Keeps every constructed world in the static liste and runs its territories through destroy and
 * recreate cycles, with indispo true while a world is torn down. razALL destroys each world at
 * once, empties its territories and clears the registry, so a later recreateALL has nothing to
 * rebuild.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class MondeVirtuel
{
    public int accesClefNumerique;
    public bool indispo;
    public string nom = string.Empty;
    public string nomTraduit = string.Empty;
    public int camp = 3;
    public List<Territoire> listeTerritoires = new List<Territoire>();
    public MondeVirtuel(string NOM, int CAMP)
    {
        nom = NOM;
        camp = CAMP;

        createClef();
        liste.Add(this);
        Debug.Log("listeMONDEVIRTUEL.COUNT" + liste.Count);
        indispo = false;
    }
    public static List<MondeVirtuel> liste = new List<MondeVirtuel>();
    public void detruire(bool immediat = false)
    {
        foreach (Territoire t in listeTerritoires)
        {
            t.detruire(immediat);
        }
        indispo = true;
    }
    public static void recreateALL()
    {
        foreach (MondeVirtuel m in liste)
        {
            m.recreer(true);
        }
    }
    public void recreer(bool immediat = false)
    {
        foreach (Territoire t in listeTerritoires)
        {
            t.create(immediat);
        }
        createClef();
        indispo = false;
    }
    public void addTerritoire(Territoire t)
    {
        listeTerritoires.Add(t);
    }
    public void createClef()
    {
        // Only the world named "reseau" gets a key: a floored random value between 0 and 10000.
        // Every other world gets 0. recreer draws a fresh key each time.
        if (nom == "reseau")
        {
            accesClefNumerique = Mathf.FloorToInt(UnityEngine.Random.Range(0f, 10000f));
        }
        else
        {
            accesClefNumerique = 0;
        }
    }
    public static void razALL()
    {
        foreach (MondeVirtuel m in liste)
        {
            m.detruire(true);
            // Clearing after detruire drops the territory references once they have been
            // destroyed.
            m.listeTerritoires.Clear();
        }
        liste.Clear();
    }
}
