/*
 * Tracks whether the unique kolosse exists; RAZ clears that flag and can also devirtualise the
 * kolosse.
 */
using UnityEngine;

// Le kolosse : créature unique de XANA
public class KolosseFonctions : CreatureUnique
{
	public bool uniqueCree;

	public void RAZ(bool devirtualiserKolosse)
	{
		uniqueCree = false;
		if (devirtualiserKolosse && LyokoGuide.getByName("kolosse") != null)
		{
			LyokoGuide.getByName("kolosse").devirtualiser();
		}
	}
}
