/*
 * Holds GameObject references only: surlum, nonDispoTXT, six nom slots and six further named
 * objects.
 */
using UnityEngine;

public class FGestionADNPrefab : FContentPrefab
{
    public GameObject surlum;
    public GameObject nonDispoTXT;
    public GameObject nom0, nom1, nom2, nom3, nom4, nom5;
    public GameObject analyseChainon, melange, echange, matercode, fusion, confusion;

}
