using UnityEngine;

using System.Collections.Generic;

public class HitLabyrinthe : MonoBehaviour {
    public static List<HitLabyrinthe> liste = new List<HitLabyrinthe>();
    public HitLabyrinthe() {
        liste.AddMany(new HitLabyrinthe[]{ this });
    }

    public void checkVisible() {
    }
}
