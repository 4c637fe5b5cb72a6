/*
 * A labyrinthe wall that adds itself to liste and opens or closes by playing named states on anim,
 * which must be assigned first.
 */
using UnityEngine;

using System.Collections.Generic;

public class MurLabyrinthe : MonoBehaviour {
    public Animator anim;
    public static List<MurLabyrinthe> liste = new List<MurLabyrinthe>();
    public MurLabyrinthe() {
        liste.AddMany(this);
    }
    public void ouvrir() {
        anim.Play("murLabyrintheOpen");
    }
    public void fermer() {
        anim.Play("murLabyrintheClose");
    }
}
