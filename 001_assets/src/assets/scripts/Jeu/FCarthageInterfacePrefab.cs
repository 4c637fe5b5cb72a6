/*
 * Adds two private GameObject fields, barreRose and barreMasque, to FContentPrefab.
 */
using UnityEngine;

public class FCarthageInterfacePrefab : FContentPrefab
{
    GameObject barreRose;
    GameObject barreMasque;

}
