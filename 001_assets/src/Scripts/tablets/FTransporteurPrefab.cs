/*
 * Inherits FContentPrefab unchanged and adds no fields or methods of its own.
 */
using UnityEngine;

public class FTransporteurPrefab : FContentPrefab
{
}
