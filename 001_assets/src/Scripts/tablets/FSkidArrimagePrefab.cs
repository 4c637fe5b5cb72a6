/*
 * FContentPrefab subclass with an empty body and no members.
 */
using UnityEngine;

public class FSkidArrimagePrefab : FContentPrefab
{
}
