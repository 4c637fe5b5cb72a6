/*
 * Holds a combat card's front and back graphics.
 */
using UnityEngine;

public class CarteCombat : MonoBehaviour {

    public CarteGraph carteface;
    public CarteGraphDos cartedos;
}
