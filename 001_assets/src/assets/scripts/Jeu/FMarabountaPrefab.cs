using UnityEngine;

/// <summary>
/// Empty subclass of FContentPrefab, adding no fields or methods.
/// </summary>
public class FMarabountaPrefab : FContentPrefab 
{

}
