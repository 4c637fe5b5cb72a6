/*
 * Kalamar state: RAZ clears the created flag and, if asked, devirtualises the kalamar guide when
 * one exists.
 */
using UnityEngine;

// Le kalamar : créature unique de XANA
public class KalamarFonctions : CreatureUnique
{
	public bool uniqueCree;

	public void RAZ(bool devirtualiserKalamar)
	{
		uniqueCree = false;
		if (devirtualiserKalamar && LyokoGuide.getByName("kalamar") != null)
		{
			LyokoGuide.getByName("kalamar").devirtualiser();
		}
	}
}
