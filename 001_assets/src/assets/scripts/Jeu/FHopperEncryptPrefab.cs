/*
 * Empty subclass of FContentPrefab, adding no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class FHopperEncryptPrefab : FContentPrefab
{

}
