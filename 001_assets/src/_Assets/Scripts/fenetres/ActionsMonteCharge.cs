/*
 * Lift window controller: it caches its FMonteChargePrefab and starts the lift procedure in
 * GameScene.gProcedures once the open animation has finished. It also keeps the lockage flag,
 * which setLock changes.
 */
using UnityEngine;

public class ActionsMonteCharge : ActionsF
{
	public FMonteChargePrefab graph;
    
    public bool lockage = false;

	public ActionsMonteCharge(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
	{
	}

	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		graph = fenetreGameObject.GetComponent<FMonteChargePrefab>();
	}

	public override void onOpenFinished()
	{
		GameScene.gProcedures.montecharge.initialiser();
	}

	public void deplacementDirect(int level)
	{
        
    }

	public void locker()
	{
	}

	public void delocker()
	{
	}

	public void setLock(bool verrouille)
	{
		lockage = verrouille;

		// The flag is stored before SpectreDeTour is asked to refresh, so any read of lockage
		// during that refresh sees the new value.
		SpectreDeTour.majLockAscenseur();
	}

	public void deplacer(int niveau)
	{
	}
}
