/*
 * Drives the scanners window: opening staggers each scanner's animations and refreshes its gauges,
 * selectionner stores a 1-based scanner number in selectionS, and selectionAction turns it into
 * brancher or debrancher calls on Scanner.getScanner with the 0-based index. selectALL makes
 * selectionAction act on scanners 1 to 3 in turn, bloqueurMission blocks it until raz clears it,
 * and onCloseFinished resets both selection fields. Most entry points only show a message unless
 * the scanners window's etat is 1 or 2.
 */
using UnityEngine;

public class ActionsScanners : ActionsF
{
	public FScannersPrefab graph;

	/// <summary>
	/// 1-based scanner number; 0 means none is selected.
	/// </summary>
	public int selectionS;

	public bool selectALL;

	public bool bloqueurMission;

	/// <summary>
	/// Set on first open; animerscannerpower skips gauge updates until then.
	/// </summary>
	public bool init;

	public ActionsScanners(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
	{
	}

	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		graph = fenetreGameObject.GetComponent<FScannersPrefab>();
	}

	public override void raz()
	{
		bloqueurMission = false;
	}

	public override void onOpenStarted()
	{
		graph.scannersListe[0].barre_green.Play("RedToGreen", -1, 0f);
		graph.scannersListe[1].barre_green.Play("RedToGreen", -1, 0.3f);
		graph.scannersListe[2].barre_green.Play("RedToGreen", -1, 0.6f);
		// Float counter for animation offsets: scanner 0 starts its circles at 0.1, 0.45 and 0.7
		// of the clip, scanner 1 at 0.2, 0.55 and 0.8.
		float numScanner = 0f;
		foreach (ScannerObject so in graph.scannersListe)
		{
			so.SetMatchingScanner((int)numScanner);
			so.cercleanim0.Play("cercleAnimGros2", -1, 0f + (numScanner + 1f) / 10f);
			so.cercleanim1.Play("cercleAnimGros2", -1, 0.35f + (numScanner + 1f) / 10f);
			so.cercleanim2.Play("cercleAnimGros2", -1, 0.6f + (numScanner + 1f) / 10f);
			numScanner += 1f;
		}
		// Set before majApparencesScanners, otherwise animerscannerpower would skip every gauge
		// update.
		init = true;
		majApparencesScanners(direct: true);
	}

	public override void onCloseFinished()
	{
		selectionS = 0;
		selectALL = false;
	}

	public void selectionnerALL()
	{
		if (etat == 1 || etat == 2)
		{
			selectALL = true;
			for (int i = 1; i < 4; i++)
			{
				selectionner(i, selectionnerEnsemble: true);
			}
		}
		else
		{
			GameScene.gProcedures.msg_pas_init_sansNom();
		}
	}

	public void selectionner(int numScanner, bool selectionnerEnsemble = false)
	{
		if (ActionsF.scanners.etat == 1 || ActionsF.scanners.etat == 2)
		{
			if (!selectionnerEnsemble)
			{
				selectALL = false;
			}
			MSG.aff2(MSG.getWord("scanner") + " " + numScanner + " " + MSG.getWord("selected"));
			selectionS = numScanner;
			// numScanner is 1-based, so scanner 1 maps to list index 0.
			graph.scannersListe[numScanner - 1].fxSelection.Play("selectScannerFx");
			ActionsF.scanners.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonScannerSELECT);
		}
		else
		{
			GameScene.gProcedures.msg_pas_init_sansNom();
		}
	}

	public void majApparencesScanners(bool direct = false)
	{
		if (ActionsF.scanners.etat == 1 || ActionsF.scanners.etat == 2)
		{
			for (int i = 0; i < graph.scannersListe.Count; i++)
			{
				animerscannerpower(i, direct);
			}
		}
	}

	public void selectionAction(bool activ)
	{
		if (!bloqueurMission)
		{
			if (ActionsF.scanners.etat == 1 || ActionsF.scanners.etat == 2)
			{
				if (selectALL)
				{
					// Leaves selectionS at 3 after the loop.
					for (int i = 1; i < 4; i++)
					{
						selectionS = i;
						callSelect(activ, selectionS - 1);
					}
				}
				else
				{
					callSelect(activ, selectionS - 1);
				}
			}
			else
			{
				GameScene.gProcedures.msg_pas_init_sansNom();
			}
		}
		else
		{
			MSG.aff("foncIndispo");
		}
	}

	private void callSelect(bool activ, int select)
	{
		// Tests the selectionS field, so with nothing selected (select is -1) the message is shown
		// before any list access.
		if (selectionS != 0)
		{
			if (activ)
			{
				Scanner.getScanner(select).brancher(feedback: false);
			}
			else
			{
				Scanner.getScanner(select).debrancher(feedback: false);
			}
			graph.scannersListe[select].fxSelection.Play("selectScannerFx");
		}
		else
		{
			MSG.aff("noScannerSelected");
		}
	}

	public int return_scannerid(string nomOccupant)
	{
		// Defaults to 0, so no match and a match on the first scanner return the same value.
		int result = 0;
		for (int i = 0; i < 3; i++)
		{
			if (Scanner.getScanner(i).nomOccupant == nomOccupant)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	public int return_scannerlibre()
	{
		// 99 means no free scanner.
		int result = 99;
		for (int i = 0; i <= 3; i++)
		{
			// Reached only after all three scanners fail the test.
			if (i >= 3)
			{
				MSG.aff("noScannerAvailable");
				result = 99;
				break;
			}
			// A scanner is free when it is off, at zero power and activable.
			if (Scanner.getScanner(i).etat == Scanner.ETAT.eteint && Scanner.getScanner(i).puissance == 0 && Scanner.getScanner(i).activable)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	public void animerBarreVirtDevirt(int nc)
	{
		graph.scannersListe[nc].barre_virt.gameObject.SetActive(true);
		graph.scannersListe[nc].barre_virt.Play("barrettesJaunesRougeAnim");
	}

	public void killBarreVirt(int nc)
	{
		graph.scannersListe[nc].barre_virt.gameObject.SetActive(false);
	}

	public void animerscannerpower(int nc = 0, bool direct = false)
	{
		if (init && isOpen())
		{
			graph.scannersListe[nc].UpdateJauges(direct);
		}
	}
}
