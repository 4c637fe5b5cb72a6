using UnityEngine;

// Le gardien ne combat pas : il emprisonne un Lyokoguerrier (paralysé, PV limités) jusqu'à sa destruction
public class GardienFonctions : CreatureUnique
{
	public bool uniqueCree;
	public bool utilisePouvoir;
	public LyokoGuerrier LGunderControl;

	public void setLGcontrol(LyokoGuide lg)
	{
		LGunderControl = LyokoGuerrier.getByName(lg.nom);
		utilisePouvoir = true;
		lg.paralyser(true);
		LyokoGuide.getByName("gardien").stopMove();
	}

	public void RAZ(bool devirtualiserGardien)
	{
		if (LGunderControl != null && LGunderControl.isVirt())
		{
			LGunderControl.getGuide().paralyser(false);
		}
		LGunderControl = null;
		utilisePouvoir = false;
		uniqueCree = false;
		if (devirtualiserGardien && LyokoGuide.getByName("gardien") != null)
		{
			LyokoGuide.getByName("gardien").devirtualiser();
		}
	}
}
