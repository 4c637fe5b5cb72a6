/*
 * Holds five difficulty integers given to the constructor, each defaulting to zero, in the public
 * list parametres.
 */
using UnityEngine;
using System.Collections.Generic;


public class DifficultyParameter {

    // Handle all the "probabilities" of the difficulty.

    public List<int> parametres = new List<int>();


    public DifficultyParameter(int level = 0, int attaque0 = 0, int attaquePuissante =0, int attaqueMassive = 0, int special = 0)
    {
        parametres.AddMany(new int[] { level, attaque0, attaquePuissante , attaqueMassive , special });
    }

}
