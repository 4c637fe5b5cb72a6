/*
 * Satellite web window: positionID moves between 0 and 2 through up and down while the window is
 * not closed, and it goes back to 0 when opening starts and when closing finishes. The spiral web
 * procedure starts once the window is open and stops on close. Satellite control can only be
 * reached from position 2, after the animzoom2 state.
 */
using UnityEngine;

public class ActionsSatWeb : ActionsF
{
	public FSatWebPrefab graph;

    public int positionID;

    public ActionsSatWeb(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
	{
	}

	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		graph = fenetreGameObject.GetComponent<FSatWebPrefab>();
	}

	public override void onOpenStarted()
	{
		positionID = 0;
	}

	public override void onOpenFinished()
	{
		GameScene.gProcedures.spiraleWeb.initialiser();
	}

	public override void onCloseFinished()
	{
		positionID = 0;
		GameScene.gProcedures.spiraleWeb.stopper();
	}

	public void ouvrirControleSatellite()
	{
		if (etat == Etat.animzoom2)
		{
			// From position 2 this opens satellite control, ends the spiral and closes this
			// window; at positions 0 and 1 the call does nothing.
			if (positionID == 2)
			{
				ActionsF.satControl.ouvrir();
				GameScene.gProcedures.spiraleWeb.terminer();
				fermer();
			}
		}
		else
		{
			GameScene.gProcedures.msg_pas_init_sansNom();
		}
	}

	public void up()
	{
		if (etat != Etat.ferme && positionID > 0)
		{
			positionID--;
		}
	}

	public void down()
	{
		if (etat != Etat.ferme && positionID < 2)
		{
			positionID++;
		}
	}
}
