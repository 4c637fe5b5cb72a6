/*
 * Content prefab that only exposes one object reference, texteScipio.
 */
using UnityEngine;

public class FConnexionCoeurVirtuelPrefab : FContentPrefab {

    public GameObject texteScipio;

}
