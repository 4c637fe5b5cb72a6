/*
 * Adds a single private GameObject field, which Unity does not serialize.
 */
using UnityEngine;

public class FScannerIndivPrefab : FContentPrefab
{
	GameObject sbcharge;
}
