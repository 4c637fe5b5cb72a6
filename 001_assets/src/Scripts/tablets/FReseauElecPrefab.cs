/*
 * FContentPrefab subclass with an empty body and no added state.
 */
using UnityEngine;

public class FReseauElecPrefab : FContentPrefab
{
}
