/*
 * FContentPrefab subclass that declares no fields or methods.
 */
using UnityEngine;

public class FSkidCreationPrefab : FContentPrefab
{
}
