/*
 * Adds nothing to FContentPrefab and serves only as a distinct component type.
 */
using UnityEngine;

public class FTranslationCartePrefab : FContentPrefab
{
}
