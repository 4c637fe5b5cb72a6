/*
 * Holds GameObject references on a FContentPrefab subclass: a portrait, two more objects and three
 * glyphs.
 */
using UnityEngine;

public class FMemoireLGPrefab : FContentPrefab
{
	public GameObject bigPortrait;

	public GameObject rebours;
	public GameObject chargeMemoire;

	public GameObject glyphe1;
	public GameObject glyphe2;
	public GameObject glyphe3;
}
