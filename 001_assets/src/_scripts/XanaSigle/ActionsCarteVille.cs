/*
 * Window actions for the city map. initialisation caches the FCarteVillePrefab component of the
 * window content. The open and close hooks start and stop the shared carteville procedure reached
 * through GameScene.gProcedures, so that procedure's lifetime follows the window.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActionsCarteVille : ActionsF
{
	#region properties
	public FCarteVillePrefab graph;

	public List<GameObject> portraits_GraphListe = new List<GameObject> ();
	public List<GameObject> miniPortables_GraphListe = new List<GameObject>();

	public List<GameObject> portraitsDisponibles = new List<GameObject> ();
	public bool recherchePhones;
	
	public int a;
	public bool localisation_en_cours;

	public List<LyokoGuerrier> locateLISTE=new List<LyokoGuerrier> ();
	public LyokoGuerrier lgToLOCK;

	public int toursAvantFermeture = 3;
	public int toursAvantOuverture = 3;
	#endregion

	#region Class LifeCycle
	public ActionsCarteVille(string REFfcp="", float crdX=0.0f, float crdY=0.0f, string Nfenetre="unnamed", bool LYOKOCONNECTneed=false, int sizeX=0, int sizeY=0)
		:base( REFfcp,  crdX,  crdY,  Nfenetre,  LYOKOCONNECTneed, sizeX,  sizeY){}
	#endregion
	
	#region actions
	public override void initialisation(FContentPrefab fenetreGameObject)
	{
		// GetComponent gives null when the content has no FCarteVillePrefab, and graph then stays
		// null.
		graph = fenetreGameObject.GetComponent<FCarteVillePrefab>();
	}

	public void verif_Red_centrale(){
	}
	
	public override void onOpenStarted()
	{
	}
	
	public override void onOpenFinished()
	{
		// The map procedure starts only once opening has finished. onCloseStarted stops it as soon
		// as closing begins, so it runs only while the window is fully open.
		GameScene.gProcedures.carteville.initialiser ();
	}

	public override void onCloseStarted()
	{
		GameScene.gProcedures.carteville.stopper ();
	}

	
	public void zoomer()
	{
		
	}

	public void afficher_Chimical() {
	}

	public void recherche_telephones(){
	}
	public void startPortables(){
	}
	public void timePasse(){
	}
	#endregion

	#region affichage
	public void dezoomer()
	{
	}

	public void aff_reseau(){
	}
	#endregion
}
