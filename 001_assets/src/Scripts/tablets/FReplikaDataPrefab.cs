/*
 * Empty subclass of FContentPrefab with no added fields or methods.
 */
using UnityEngine;

public class FReplikaDataPrefab : FContentPrefab
{
}
