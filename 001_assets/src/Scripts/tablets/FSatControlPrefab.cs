/*
 * Adds one GameObject reference, satCadreSelection, to FContentPrefab and nothing more.
 */
using UnityEngine;

public class FSatControlPrefab : FContentPrefab
{
	public GameObject satCadreSelection;
}
