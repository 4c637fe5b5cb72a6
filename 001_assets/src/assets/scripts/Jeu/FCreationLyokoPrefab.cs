/*
 * Content prefab subclass that adds no members of its own.
 */
using UnityEngine;

public class FCreationLyokoPrefab : FContentPrefab
{

}
