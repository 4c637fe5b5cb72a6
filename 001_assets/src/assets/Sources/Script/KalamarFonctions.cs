using UnityEngine;

// Le kalamar : créature unique de XANA
public class KalamarFonctions : CreatureUnique
{
	public bool uniqueCree;

	public void RAZ(bool devirtualiserKalamar)
	{
		uniqueCree = false;
		if (devirtualiserKalamar && LyokoGuide.getByName("koalamar") != null)
		{
			LyokoGuide.getByName("koalamar").devirtualiser();
		}
	}
}
