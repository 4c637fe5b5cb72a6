/*
 * Tracks a gradual erasure for one LyokoGuerrier that a charge can cancel before it completes.
 * Each constructed profile adds itself to the static liste, and effacementProgressif walks that
 * list, advancing progressionEffacement for active profiles and calling terminerEffacement at 8.
 * augmenterCharge raises chargeTotale while erasure is active, and reaching 1 calls stopEffacement
 * instead. Completion moves the name from VarG.frontiereliste to VarG.perdusliste. Either outcome
 * refreshes ActionsF.transition when this profile's name is the chosen one.
 */
using System.Collections.Generic;
using UnityEngine;

public class FrontiereProfile
{
	public void raz()
	{
		progressionEffacement = 0f;
		chargeTotale = 0f;
		effacementActif = false;
		readyToDevirt = false;
		territoireEnergie = null;
	}

	/// <summary>
	/// Each call adds 0.005, 0.01 or 0.03 for difficulty 0, 1 or 2, and any other level adds
	/// nothing; at 0.01, reaching 8 takes 800 calls.
	/// </summary>
	public static void effacementProgressif()
	{
		foreach (FrontiereProfile frontiereProfile in FrontiereProfile.liste)
		{
			if (frontiereProfile.effacementActif)
			{
				if (VarG.difficultyLEVEL == 0)
				{
					frontiereProfile.progressionEffacement += 0.005f;
				}
				else if (VarG.difficultyLEVEL == 1)
				{
					frontiereProfile.progressionEffacement += 0.01f;
				}
				else if (VarG.difficultyLEVEL == 2)
				{
					frontiereProfile.progressionEffacement += 0.03f;
				}
				if (ActionsF.transition.etat == 1u || ActionsF.transition.etat == 2u)
				{
					ActionsF.transition.majEffacement(frontiereProfile.LGref.nom);
				}
				// terminerEffacement clears effacementActif, so a finished profile is skipped on
				// later passes.
				if (frontiereProfile.progressionEffacement >= 8f)
				{
					frontiereProfile.terminerEffacement();
				}
			}
		}
	}

	public void startEffacement()
	{
		Debug.Log("commence effacement" + this.LGref.nom);
		this.effacementActif = true;
		if (this.LGref.isVirt())
		{
			this.territoireEnergie = this.LGref.getGuide().territoire;
		}
		this.progressionEffacement = 0f;
		ActionsF.transition.updateFrontCharge();
	}

	public void stopEffacement()
	{
		this.chargeTotale = 1f;
		ActionsF.transition.updateFrontCharge();
		Debug.Log("annuler effacement" + this.LGref.nom);
		ActionsF.transition.graph.frontiereCarreauxSept.Complete(true);
		this.readyToDevirt = true;
		this.effacementActif = false;
		if (ActionsF.transition.nomLG_choisi == this.LGref.nom)
		{
			ActionsF.transition.casevirt(ActionsF.transition.caseAffichee, false);
			ActionsF.transition.graph.frontiereCharge.fillAmount = 1f;
			ActionsF.transition.graph.frontiereChargesV.CrossFade("frontiereChargesComplete", 2f);
		}
	}

	public void terminerEffacement()
	{
		Debug.Log("termine effacement" + this.LGref.nom);
		this.effacementActif = false;
		VarG.frontiereliste.Remove(this.LGref.nom);
		VarG.perdusliste.Add(this.LGref.nom);
		if (VarG.ModeMission)
		{
			GameScene.gameOver(MSG.getWord("lgPerdu"), true, false);
		}
		else
		{
			MSG.aff("lgPerdu");
			ActionsAnomalie.executionMultiple("lgPerdu");
		}
		if (ActionsF.transition.nomLG_choisi == this.LGref.nom)
		{
			ActionsF.transition.updateCasesNoms();
			ActionsF.transition.casevirt(ActionsF.transition.caseAffichee, false);
		}
	}

	/// <summary>
	/// Only counts while the LyokoGuerrier isFront and erasure is active: "aelita" adds 0.005, so
	/// 200 calls fill the charge from 0, while other origins add 0.001 (1000 calls).
	/// </summary>
	public void augmenterCharge(string origine)
	{
		if (this.LGref.isFront() && this.effacementActif)
		{
			if (origine == "aelita")
			{
				this.chargeTotale += 0.005f;
			}
			else
			{
				this.chargeTotale += 0.001f;
			}
			Debug.Log("chargeTotale" + this.chargeTotale);
			if (this.chargeTotale >= 1f)
			{
				this.chargeTotale = 1f;
				this.stopEffacement();
			}
			ActionsF.transition.updateFrontCharge();
		}
	}

	public FrontiereProfile(LyokoGuerrier LG)
	{
		this.LGref = LG;
		// Nothing in this class removes entries from liste, and raz leaves the profile registered.
		FrontiereProfile.liste.Add(this);
	}

	public static List<FrontiereProfile> liste = new List<FrontiereProfile>();

	public LyokoGuerrier LGref;

	public float progressionEffacement;

	public bool readyToDevirt;

	public bool effacementActif;

	public float chargeTotale;

	public Territoire territoireEnergie;
}
