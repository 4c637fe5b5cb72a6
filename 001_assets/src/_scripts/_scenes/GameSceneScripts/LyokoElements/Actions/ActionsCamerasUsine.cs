/*
 * Window actions for the factory cameras. initialisation caches the FCamUsinePrefab component of
 * the window content. Opening the window switches to channel 0, and debrouillageALL refreshes the
 * current channel through actualiserChaine.
 */
using UnityEngine;

public class ActionsCamerasUsine : ActionsF
{
	#region properties
	public FCamUsinePrefab graph;
	public int chaineActuelle;
	#endregion

	#region Class LifeCycle
	public ActionsCamerasUsine(string REFfcp="", float crdX=0.0f, float crdY=0.0f, string Nfenetre="unnamed", bool LYOKOCONNECTneed=false, int sizeX=0, int sizeY=0)
		:base( REFfcp,  crdX,  crdY,  Nfenetre,  LYOKOCONNECTneed, sizeX,  sizeY){}
	#endregion
	#region actions
	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		graph = fenetreGameObject.GetComponent<FCamUsinePrefab>();
	}
	
	public override void onCloseStarted()
	{
	}
	
	void boucleBlip()
	{
	}
	
	public void brouiller(int chaine, int camera)
	{

	}
	
	public void debrouillageALL()
	{
		actualiserChaine ();
	}
	
	public override void onOpenStarted()
	{
		// Every opening starts from channel 0.
		changerChaine (0);
	}

	void changerChaine(int chaine){
	}
	void actualiserChaine(){
	}
	#endregion
}
