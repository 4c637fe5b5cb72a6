/*
 * Holds a snapshot of where a virtualisation is headed (territory, X/Z coordinates, tower) plus
 * the warrior and vehicle involved; SetAll fills the placement fields, isComplete checks only the
 * territory, and raz clears every field.
 */
using UnityEngine;

public class GestionnaireVirtData
{
	public Territoire territoire;

	public int coordonneesX;

	public int coordonneesZ;

	public int coordonneesY;

	public Tour tour;

	public Overvehicule overv;

	public LyokoGuerrier lg;

	public void SetAll(Territoire t, int cX, int cZ, Tour tt)
	{
		territoire = t;
		coordonneesX = cX;
		coordonneesZ = cZ;
		tour = tt;
	}

	public string GetData()
	{
		return string.Concat(territoire, " ", coordonneesX, " ", coordonneesZ, " ", tour, " ", lg, " ", overv);
	}

	public bool isComplete()
	{
		// Relies on the territory's implicit bool conversion, so the other fields play no part in
		// completeness.
		if (territoire)
		{
			return true;
		}
		return false;
	}

	public void raz()
	{
		territoire = null;
		coordonneesX = 0;
		coordonneesZ = 0;
		coordonneesY = 0;
		tour = null;
		overv = null;
		lg = null;
	}
}
