/*
 * Holds four BlocEnergie references, and its Start method is empty.
 */
using UnityEngine;

public class FEnergieStatPrefab : FContentPrefab {
    public BlocEnergie blocEnergie0, blocEnergie1,blocEnergie2,blocEnergieUse;

    public void Start()
    {
    }
}
