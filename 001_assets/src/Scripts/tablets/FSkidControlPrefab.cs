/*
 * Empty subclass; every member comes from FContentPrefab.
 */
using UnityEngine;

public class FSkidControlPrefab : FContentPrefab
{
}
