/*
 * Runs the méduse's grip on one Lyokoguerrier. setLGcontrol paralyses the target, halts the méduse
 * and starts a 500-tick timer that updateTimers advances. When it fires, pouvoirAccompli applies
 * mode 0, DNA code loss and a game over for Aelita in mission mode, or any other mode,
 * xanatification, and then devirtualises the méduse. stopperPouvoir releases the target with no
 * effect, and RAZ also clears the creation and force flags.
 */
using UnityEngine;

// La méduse ne combat pas : elle saisit un Lyokoguerrier pour lui voler sa mémoire ADN (mode 0) ou le xanatifier (mode 1)
public class MeduseFonctions : CreatureUnique
{
	public bool uniqueCree;
	public LyokoGuerrier LGunderControl;
	public int modePouvoir;
	public bool forceVolMemoireAdn;
	public bool forceXanatification;
	public MainTimer T_utilisePouvoir = new MainTimer(500);

	public void setLGcontrol(LyokoGuide lg)
	{
		LGunderControl = LyokoGuerrier.getByName(lg.nom);
		lg.paralyser(true);
		LyokoGuide.getByName("meduse").stopMove();
		T_utilisePouvoir.Start();
	}

	public bool isUsingItsPower()
	{
		return T_utilisePouvoir.IsRunning();
	}

	public void updateTimers()
	{
		if (T_utilisePouvoir.incrementReach())
		{
			pouvoirAccompli();
		}
	}

	void pouvoirAccompli()
	{
		// The target is kept first because stopperPouvoir sets LGunderControl to null.
		LyokoGuerrier lg = LGunderControl;
		stopperPouvoir();
		if (modePouvoir == 0)
		{
			lg.perdreCodeADN();
			if (VarG.ModeMission && lg == VarG.aelita)
			{
				GameScene.gameOver(MSG.getWord("gameOver_xanaClefsLyoko"), true, false);
			}
		}
		else
		{
			lg.xanatifier(false);
		}
		LyokoGuide.getByName("meduse").devirtualiser();
	}

	// la méduse lâche sa proie sans effet
	public void stopperPouvoir()
	{
		T_utilisePouvoir.Stop();
		if (LGunderControl != null && LGunderControl.isVirt())
		{
			LGunderControl.getGuide().paralyser(false);
		}
		LGunderControl = null;
	}

	public void RAZ(bool devirtualiserMeduse)
	{
		stopperPouvoir();
		uniqueCree = false;
		modePouvoir = 0;
		forceVolMemoireAdn = false;
		forceXanatification = false;
		if (devirtualiserMeduse && LyokoGuide.getByName("meduse") != null)
		{
			LyokoGuide.getByName("meduse").devirtualiser();
		}
	}
}
