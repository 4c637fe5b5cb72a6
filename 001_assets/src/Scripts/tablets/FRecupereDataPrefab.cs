/*
 * Declares no members, so it behaves exactly as FContentPrefab does.
 */
using UnityEngine;

public class FRecupereDataPrefab : FContentPrefab
{
}
