/*
 * An empty subclass of FContentPrefab with no members of its own.
 */
using UnityEngine;

public class FWebaPrefab : FContentPrefab
{
}
