/*
 * Models one territory of a virtual world as a component that registers itself in a global static
 * list, owns its towers and placement elements, and switches between an unavailable and an
 * available state. initialisation must run first: it binds the territory to its world and camp,
 * builds its energy profile and initialises every tower and every placement that carries an
 * Extremity. create and detruire start a transition and update towers and child elements. They
 * either finish at once or leave isInCreation/isInDestruction set, so the timer callbacks can step
 * frameCache and then finish the transition. Static helpers find territories by list position, by
 * name in any language, or at random.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using System.Timers;
using System.Collections.Generic;

public class Territoire : MonoBehaviour {

	//static
	public static List<Territoire> liste = new List<Territoire>();

	// var publics

	public int Id = 0;
	public string Nom = string.Empty;
	public int NiveauMer = 0;
	public GameObject graph;
	public int frameCache = 100; //100 équivaut au stade d'invisibilité complet
	public bool isInDestruction = false;
	public bool isInCreation = false;
	public List <Tour> listeTours = new List <Tour>();
	public List <LyokoElement> listeEmplacements = new List <LyokoElement>();
	public EnergieNeeder energieProfile; 


	//var locales

	public bool indispo = true; 
	MondeVirtuel mondeV;
	public bool materCodesObtenus = true;
	int idCamp;

	Timer timerCreationDestruction;

	public Territoire() 
	{


	}

	// METHODES

	public Territoire initialisation(string a, int newID, MondeVirtuel MONDEV)
	{
		Nom = a;
		Id = newID;
		materCodesObtenus = true;
		mondeV = MONDEV;
		// The camp is read from the world once here; askForEnergie and creerConclusion later index
		// Camps.liste with it.
		idCamp = mondeV.camp;
		mondeV.addTerritoire(this);

		liste.AddMany(this);

		energieProfile = new EnergieNeeder ("territoire", 0, getNomTraduit ());
		frameCache = 100;

		graph = this.gameObject;

		int c = 0;
		foreach (Tour t in listeTours) {
			t.initialisation (Id, c, "lyoko");
			c++;
		}

		// Only placements that carry an Extremity component are initialised; the others are left
		// as they are.
		foreach (LyokoElement ly in listeEmplacements) {
			if (ly.gameObject.GetComponent<Extremity> () != null) {
				Extremity ext = ly.gameObject.GetComponent<Extremity> ();
				ext.initialisation ();
			}
		}
		return this;
	}

	public GameObject getEmplacementByName(string nom)
	{

		GameObject res = null;
		foreach (LyokoElement ly in listeEmplacements) {
			if (ly.name == nom) {
				res = ly.gameObject;
				break;
			}
		}

		return res;
	}



	public void create(bool immediat = false)
	{
			if (indispo) {
				if (askForEnergie ()) {
					isInCreation = true;
					isInDestruction = false;

					foreach (Tour t in listeTours) {
						t.recreate ();
					}
					// Without immediat, the transition stays open until
					// destructionCreation_TIMER_END concludes it.
					if (immediat)
						creerConclusion ();
				} else {
				
					// The shortage message is shown only for non-immediate calls, so immediate
					// creations fail silently.
					if(immediat == false)
						MSG.aff ("pasAssezEnergie");
				}
			}
	}
	void creerConclusion()
	{
		stopTimer ();
		isInDestruction = false;
		isInCreation = false;
		indispo = false;
		// 0 is the fully visible end of the scale whose other end, 100, is fully invisible.
		frameCache = 0;


		// Starts the camp's maintenance energy draw for this territory, the same cost that
		// askForEnergie checked before creation began.
		Camps.liste[idCamp].energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.territoire.maintien);
		
		Debug.Log (">>création territoire terminée " + Nom);

		GameScene.lyoko3D.maj ();
	}


	public void detruire(bool immediat = false, Tour fromWhichTower = null)
	{
		if (!indispo) {
			Debug.Log ("<<début destruction territoire " + Nom);

            NiveauMer = 0;
			isInDestruction = true;
			isInCreation = false;



			foreach (Tour t in listeTours) {
				t.detruire ();
			}

			foreach (GameObject Obj in GameObject.FindGameObjectsWithTag ("elementTerritoire")) {
				
				// Only direct children of graph are destroyed; tagged elements of other
				// territories, or nested deeper, are skipped.
				if (Obj.transform.parent == graph.transform) {
					ElementT Etmp = Obj.GetComponent<ElementT> ();
					Etmp.detruire (true); 
				}
			}

			if (immediat == true)
				detruireConclusion ();

		}
	}
	void detruireConclusion()
	{
		stopTimer ();
		isInDestruction = false;
		isInCreation = false;
		indispo = true;

		if (ActionsF.carteVirtuelle.secteurAff == this)
			ActionsF.carteVirtuelle.fermer ();

		frameCache = 100;
		energieProfile.rendreEnergie (true, true);
		Debug.Log (">>destruction territoire terminée " + Nom);


		GameScene.lyoko3D.maj ();
	}

	public void destructionCreation_TIMER_END()
	{
		if (isInDestruction == true)
			detruireConclusion ();
		else if (isInCreation == true)
			creerConclusion ();
	}
	public void destructionCreation_TIMER()
	{
		// Each tick moves frameCache one step toward its target: up toward 100 while destroying,
		// down toward 0 while creating.
		if (isInDestruction == true)
			frameCache ++;
		else if (isInCreation == true)
			frameCache --;
		else
			stopTimer();

		ActionsF.carteVirtuelle.updateCache(this);
	}

	void stopTimer() 
	{ 	
	}

	public Objectif getID_transporteurLimite()
	{
		return null;
	}

	public bool getIndispo()
	{
		return indispo;
	}


	//static
	public static string getNom(int id)
	{
		// Looks up by position in liste, not by the Id field; an id outside the list throws
		// ArgumentOutOfRangeException.
		return Territoire.liste [id].Nom;
	}
	public static string getNomAvecTraduction(int id)
	{
		return Territoire.liste [id].getNomTraduit();
	}
	public string getNomTraduit()
	{
		return MSG.getWord (Nom);
	}
	public static bool isATerritoire(string nom)
	{
		bool res = false;
		foreach (Territoire t in Territoire.liste) {
		
			if (t.isNamed (nom)) {
				res = true;
				break;
			}
		}
		return res;
	}
	public static Territoire getByName(string nom)
	{
		Territoire res = null;
		foreach (Territoire t in Territoire.liste) {

			if (t.isNamed (nom)) {
				res = t;
				break;
			}
		}

		return res;
	}
	public bool isNamed(string nom)
	{
		bool res = false;

		// Compares the given name with the translation of Nom in every language of
		// VarG.langagesListe, so a label in any of these languages finds the same territory.
		foreach (string l in VarG.langagesListe) {
			
			if (nom == MSG.getWordIN (l, Nom)) {
				res = true;
				break;
			}
		}



		return res;
	}
	public Objectif getObjectif_byID(int a)
	{
		return new Objectif (string.Empty, string.Empty, 0);
	}


	public static Territoire getHasardTerritoire(bool dispoOnly = true, bool seulementSurface = true)
	{
		List<Territoire> lt = new List<Territoire> ();

		foreach (Territoire t in Territoire.liste) {

			if (dispoOnly) {
				if (t.getIndispo () == false) {
					if (seulementSurface) {
						// Ids 0 to 3 count as surface territories; for example, with territories 0
						// to 4 where only 1 and 4 are available, dispoOnly and seulementSurface
						// leave only territory 1.
						if (t.Id <= 3)
							lt.AddMany (t);
					} else
						lt.AddMany (t);
				}
			} else {
				if (seulementSurface) {
					if (t.Id <= 3)
						lt.AddMany (t);
				} else
					lt.AddMany (t);
			}
		
		}
		if (lt.Count == 0)
			return null;
		// The integer Random.Range excludes its upper bound, so every index from 0 to Count-1 can
		// be drawn.
		return lt [UnityEngine.Random.Range (0, lt.Count)];
	}
	public static Territoire getByID(int a)
	{
		return Territoire.liste [a];
	}

	public string getMondeVName()
	{
		return mondeV.nom;
	}


	public bool askForEnergie()
	{
		return Camps.liste [idCamp].energieMANAGER.hasEnoughEnergie (DepensesEnergetiques.territoire.maintien);
	}


	public static void razAll()
	{
		Territoire.liste.Clear ();
	}

	public static bool isThereOneInDestruction()
	{	
		return false; 
	}
}
