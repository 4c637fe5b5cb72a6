/*
 * Adds nothing to FContentPrefab; the class body is empty.
 */
using UnityEngine;

public class FSkidGaragePrefab : FContentPrefab
{
}
