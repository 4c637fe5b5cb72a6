/*
 * Stores bonus, maintien and nom, and each constructor call appends the new instance to the shared
 * static liste, so entries build up with every construction.
 */
using UnityEngine;
using System.Collections.Generic;

public class Depense
{
    public int bonus = 0;
    public int maintien = 0;
    public string nom = string.Empty;
    public static List<Depense> liste = new List<Depense>();
    
    public Depense(int MAINTI = 0, string NOM = "", int BONUS = 0)
    {
        bonus = BONUS;
        maintien = MAINTI;
        nom = NOM;
        liste.Add(this);
    }
}
