/*
 * FContentPrefab subclass with an empty body; it adds nothing to the base.
 */
using UnityEngine;

public class FReboursPrefab : FContentPrefab
{
}
