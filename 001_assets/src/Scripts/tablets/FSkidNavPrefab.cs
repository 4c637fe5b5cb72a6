/*
 * Empty FContentPrefab subclass with no state or behaviour of its own.
 */
using UnityEngine;

public class FSkidNavPrefab : FContentPrefab
{
}
