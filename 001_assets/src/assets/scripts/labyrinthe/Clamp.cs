/*
 * A component holding an isOpen flag and a fermer method with an empty body.
 */
using UnityEngine;

public class Clamp : MonoBehaviour {
    public bool isOpen;
    public void fermer() {

    }
}
