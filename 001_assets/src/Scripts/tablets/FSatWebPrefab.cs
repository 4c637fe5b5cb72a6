/*
 * Declares nothing beyond what it inherits from FContentPrefab.
 */
using UnityEngine;

public class FSatWebPrefab : FContentPrefab
{
}
