/*
 * Adds no behaviour of its own; all of it comes from FContentPrefab.
 */
using UnityEngine;

public class FVirtDiffReboursPrefab : FContentPrefab
{
}
