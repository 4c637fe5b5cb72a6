/*
 * Empty component whose Start does nothing.
 */
using UnityEngine;

public class CacheTerritoire : MonoBehaviour {
    public void Start()
    {

    }
}
