/*
 * Exposes one Text field, texte, and Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class FDebugPrefab : FContentPrefab 
{
    public Text texte;
    public void Start(){}
}
