/*
 * Each instance adds itself to the static liste when Start runs. This class never removes entries,
 * and it also exposes one Text field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class FOvervehiculePrefab : FContentPrefab
{
    public Text utilisateur;

    public static List<FOvervehiculePrefab> liste = new List<FOvervehiculePrefab>();

    public void Start()
    {
        liste.Add(this);
    }
}
