/*
 * Adds no members to FContentPrefab; it is a distinct component type only.
 */
using UnityEngine;

public class FTranslationMapGenPrefab : FContentPrefab
{
}
