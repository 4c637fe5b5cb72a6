/*
 * Calls ActionsF.cadenas.updateFromGraph once per frame from Unity's Update.
 */
using UnityEngine;

public class FCadenasPrefab : FContentPrefab {

    public Animator mainAnm = null;
    public GameObject filtre;

    void Update()
    {
        ActionsF.cadenas.updateFromGraph();
    }
}
