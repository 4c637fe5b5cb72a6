/*
 * Declares no members beyond those inherited from FContentPrefab.
 */
using UnityEngine;

public class FSkidRegenPrefab : FContentPrefab
{
}
