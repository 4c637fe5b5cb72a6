/*
 * Subclass with an empty constructor and an empty Start method.
 */
using UnityEngine;

public class FEtatSc : FContentPrefab {

	public FEtatSc () {
	}

	public void Start () {
	}
}
