/*
 * Empty subclass of FContentPrefab, adding no fields or methods.
 */
using UnityEngine;

public class FCarthageElementZoomPrefab : FContentPrefab
{

}
