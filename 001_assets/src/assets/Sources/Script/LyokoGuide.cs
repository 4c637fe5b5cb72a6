/*
 * A Unity component for a unit on the virtual map (warrior, vehicle, monster or clone), pooled
 * through static lists and driven by a timer update. create either reuses the first pooled unit or
 * instantiates a prefab, and both paths run determiner, which sets type and camp from the name,
 * parents the object under its territory, resets stats and starts the fade-in. While
 * verifContinuelleON is set, updateTimers calls updateTimer on every unit in liste, which handles
 * health regain, falling, movement detection, speed gauge, tower proximity, nearby units and
 * joining battles. devirtualiser clears that state and moves the unit from liste to
 * listeRecyclable. Entering and leaving a tower are two steps: a DOTween move whose completion
 * callback finishes the change.
 */
using System;
using System.Collections.Generic;
using Pathfinding;
using Pathfinding.RVO;
using DG.Tweening;
using UnityEngine;

public class LyokoGuide : LyokoElement
{
    //VAR GENERALS
	public static int universalCounter =0;
	/// <summary>
	/// Gate for debugLyokoGuide; when false that method builds and logs nothing.
	/// </summary>
	public static bool debugLyokoGuideV = true;
	/// <summary>
	/// updateTimers does nothing while this is false; razAll sets it back to false.
	/// </summary>
	public static bool verifContinuelleON = false;
	/// <summary>
	/// Units currently on the map. getByID and identifierGuide work with positions in this list,
	/// not with idUnique, so a removal shifts the index of every later unit.
	/// </summary>
	public static List<LyokoGuide> liste = new List<LyokoGuide>();
	/// <summary>
	/// Pooled units waiting for reuse; create always takes index 0, and determiner removes the unit
	/// again.
	/// </summary>
	public static List<LyokoGuide> listeRecyclable = new List<LyokoGuide>();
	/// <summary>
	/// Receives each instance once, on its first determiner call, because only a unit that has
	/// never been pooled has recyclable set to false there.
	/// </summary>
	public static List<LyokoGuide> listeFMD = new List<LyokoGuide>();
	
	/// <summary>
	/// Joins each argument's ToString output with a trailing space and prefixes the unit's nom, so
	/// debugLyokoGuide("a", 3) logs "--LGuide--&lt;nom&gt;:a 3 ".
	/// </summary>
	public void debugLyokoGuide(params System.Object[] rest)
	{
		if (debugLyokoGuideV){
		string texte = string.Empty;
		foreach (System.Object o in rest)
		{
			texte = texte + o.ToString() + " ";
		}		
		Debug.Log("--LGuide--" + this.nom + ":" + texte);
		}
	}
	//

	//VAR SPECIFIQUES
    public float superVitesseJauge = 100f;
    public bool attendsBattleTurn = true;
    /// <summary>
    /// Universal ID of the tower found within 25 units by the proximity check; set to -99 once the
    /// unit leaves that tower's range.
    /// </summary>
    public int id_UNIV_tourEntrable = -1;
    /// <summary>
    /// Index into ActionsComCarte.liste, refreshed by every hasComCarte call; -1 means the unit has
    /// no card.
    /// </summary>
    public int numero_Ca = -1;
    /// <summary>
    /// 1 for warriors and vehicles, 0 for monsters, 3 for clone_aelita, -1 after devirtualiser;
    /// collideWithMonster only fires from camp &gt;= 1 against camp 0.
    /// </summary>
    public int camp = 3;
    /// <summary>
    /// ID_de_secteur + 1 of the tower the unit is in or near, otherwise -1, as written by
    /// majIDtower.
    /// </summary>
    public int idtower = -1;
    public int AP = 8;
    public int PV = 100;
    public string polymorphisme = string.Empty;
    public float DEF = 1F;
    public float ATT = 1F;
    public MainTimer T_AttaquerTour = new MainTimer(200);
    public MainTimer T_Harcelement = new MainTimer(150);
    public string harcelerWhichLG = string.Empty;
    /// <summary>
    /// True while a unit is being created or devirtualised; during that window updateTimer does not
    /// cancel a fall and collideWithMonster ignores the unit on either side.
    /// </summary>
    public bool enCreationDestruction = true;
    /// <summary>
    /// Starts true so that the confirmerChute call at the top of determiner is a no-op for a newly
    /// instantiated unit.
    /// </summary>
    public bool enChute = true;
    /// <summary>
    /// Started by confirmerChute; while it runs, updateTimer watches for the unit dropping 200
    /// below its territory.
    /// </summary>
    public MainTimer T_chute = new MainTimer(30);
    public MainTimer T_SuperVitesse = new MainTimer(0);
    /// <summary>
    /// Runs only while the unit is inside a tower: entrer_tourEnd starts it and sortir_tour stops
    /// it.
    /// </summary>
    public MainTimer T_regainPV = new MainTimer(5);
    public MainTimer T_proximity = new MainTimer(2);
    /// <summary>
    /// Units in the same territory within 12 units; because the scan covers all of liste, it also
    /// contains this unit itself.
    /// </summary>
    public List<LyokoGuide> listeEntitiesProx = new List<LyokoGuide>();
    public LgTypes lgType;
    public string pposition;
    public Territoire territoire;
    public bool enDeplacement;
    public bool proximité_tour_entrable;
    public bool INtour;
    /// <summary>
    /// True during the one-second tower enter/exit tween; it disables fall detection and movement
    /// detection in updateTimer.
    /// </summary>
    public bool transitionTour = false;
    /// <summary>
    /// These private location flags are only copied to a passenger by
    /// correspondancePassagerConducteur.
    /// </summary>
    bool INlimite;
    bool ATclef;
    bool ATskid;
    bool AT_interfaceCarthage;
    public LyokoElement objectif;
    public bool en_combatEnCours;
    public bool entredeux;
    public bool inTransporteur;
    public bool inSkidbladnir;
    public bool isRetrievingData = false;
    public LineRenderer lineR;
    public bool unitésEnPlus;
    public bool paralysie;
    public int vehiculeID;
    public bool devirtR_Started = false;
    public int saveIDtourTemp;
    public int idUnique;
    public CombatScene currentCombatScene;
    public bool isAttacking;
	public int blocageATT;
	public bool ModeDefense;
	public bool attaquerTour;
	public int attaquerTourIDuniv;
	public bool defendreTour;
	public int defendreTourIDuniv;
	public bool attaquerCoeur;
	public bool harcelerLG;
	public int secondeAvChute =0;
	public int milisecondeAvChute =0;
	public Entree toucheEntree;
    public GameObject graph;
	public GameObject Mpoint;
	public GameObject Mcarte;
	public GameObject McarteSYMB;
    public AIPath AI;
    public Collider triggerCollider;
    public Vector3 previousPosition;
    public RVOController rvoController;
    /// <summary>
    /// Full-alpha line colour chosen by the last SetApparence call; the tower tweens build their
    /// start and end colours from it.
    /// </summary>
    private Color32 currentLineColor;
    /// <summary>
    /// True exactly while the unit sits in listeRecyclable; determiner reads it to pick which list
    /// to update.
    /// </summary>
    public bool recyclable = false;

	//
    void Start()
    {
		// Tags the component so shared LyokoElement code can tell it is a guide.
		this.elementType = ElementTypes.LyokoGuide;
    }
	//
	public static void razAll()
	{
        liste.Clear();
        listeRecyclable.Clear();
        listeFMD.Clear();
        verifContinuelleON = false;
	}
    public CombatScene getCurrentBattle(){
        return currentCombatScene;
    }
	/// <summary>
	/// Index is a position in liste; an index outside 0..Count-1 makes the list indexer throw.
	/// </summary>
	public static LyokoGuide getByID(int a)
	{
		return liste[a];
	}
	
	/// <summary>
	/// Linear search returning the first unit whose nom matches exactly, or null when none does.
	/// </summary>
	public static LyokoGuide getByName(string a)
	{
		LyokoGuide result = null;
		foreach (LyokoGuide lyokoGuide in liste)
		{
			if (lyokoGuide.nom == a)
			{
				result = lyokoGuide;
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns one new unit but may place 1 + NBcopies units, because determiner calls create
	/// NBcopies more times with zero copies; NBcopies = 2 puts three units on the same coordinates
	/// and returns the first.
	/// </summary>
	public static LyokoGuide create(string REF_string = "", CRDManager CRD_Extract = null, int NBcopies = 0)
	{
        RefLyokoLife refAsset = RefLyokoLife.get(REF_string);

        LyokoGuide  lg = null;

        // The uniqueCree flags are set from the reference data before either path runs, so they
        // apply to pooled and new units alike.
        if(refAsset.nom == "meduse")  { VarG.meduseFonction.uniqueCree = true;   }//unique = alors systeme de choix désactivé
        if(refAsset.nom == "gardien") { VarG.gardienFonction.uniqueCree = true;  }
        if(refAsset.nom == "kolosse") { VarG.kolosseFonction.uniqueCree = true;  }


		// Pooled path: determiner sees recyclable set and removes the unit from listeRecyclable,
		// so the same unit cannot be handed out twice.
		if (listeRecyclable.Count >= 1)
		{
            LyokoGuide lgRecyclable = listeRecyclable[0];
            lgRecyclable.enCreationDestruction = true;
            lgRecyclable.remplacer(REF_string, CRD_Extract, NBcopies);
            lg = lgRecyclable;
		}
		else
		{
			// Fresh path: the prefab is loaded from Resources and registered with
			// OptimizationManager before determiner runs; pooled units are not registered again.
			UnityEngine.GameObject nouvelObjet = (UnityEngine.GameObject)UnityEngine.Object.Instantiate (Resources.Load ("Autres/LyokoGuidePrefab"));
			LyokoGuide lyokoGuidePrefab = nouvelObjet.GetComponent<LyokoGuide> ();
            lyokoGuidePrefab.enCreationDestruction = true;

			OptimizationManager.LyokoGuideToOptim (lyokoGuidePrefab);
			lyokoGuidePrefab.determiner(REF_string, CRD_Extract, NBcopies);
            lg = lyokoGuidePrefab;
		}
        return lg;
	}

	/// <summary>
	/// Public entry used by create to reinitialise a pooled unit; it defers entirely to determiner.
	/// </summary>
	public void remplacer(string REF_string, CRDManager CRD_Extract, int NBcopies = 0)
    {
		determiner(REF_string, CRD_Extract, NBcopies);
	}

    /// <summary>
    /// Picks a random point within 4 units of the current local position on x and z, floors both
    /// and sets height 0; from (10.5, y, 3.2) x falls in [6.5, 14.5] and z in [-0.8, 7.2] before
    /// flooring.
    /// </summary>
    public Vector3 getCrdToVirt()
    {
        float x = Mathf.Floor((UnityEngine.Random.Range(this.gameObject.transform.localPosition.x-4,this.gameObject.transform.localPosition.x+4)));
        float y = Mathf.Floor((UnityEngine.Random.Range(this.gameObject.transform.localPosition.z-4,this.gameObject.transform.localPosition.z+4)));
        return new Vector3(x, 0f , y);
    }
	/// <summary>
	/// Reinitialises a unit from its reference name; the order matters because later steps read
	/// nom, lgType, territory and graph set by earlier ones.
	/// </summary>
	private void determiner(string REF_string, CRDManager CRD_Extract, int NBcopies = 0)
	{
		universalCounter ++;
		this.idUnique = universalCounter;
        // For a pooled unit devirtualiser left enChute false, so this starts a fall with T_chute;
        // updateTimer cancels it once the unit is within 5 of the ground and enCreationDestruction
        // is false again.
        confirmerChute();
        
        // Stops a fade-out still running from the previous life of a pooled unit so it cannot hide
        // the unit after respawn.
        this.StopCoroutine("CoroutineAnimDisparition");

        if(this.recyclable){
            this.recyclable = false;
            listeRecyclable.Remove(this);
        }else{
            listeFMD.Add(this);
        }

        enDeplacement = false;
        // Every spawn starts with a full gauge and a running gauge timer.
        set_superVitesse(100);
        T_SuperVitesse.Start();
        listeEntitiesProx.Clear();
        graph = this.gameObject;

        // mise a jour de l'apparence
		RefLyokoLife refAsset = RefLyokoLife.get(REF_string);
		this.nom = refAsset.nom;
        this.nomTraduit = refAsset.nomTraduit;
        // Type and camp come only from the name: warriors and vehicles join camp 1, clone_aelita
        // is typed as a warrior but placed in camp 3, and anything else is a monster in camp 0.
        if (LyokoGuerrier.isLyokoGuerrier(this.nom)){//Si c'est un Lyokoguerrier
            this.lgType = LgTypes.LyokoGuerrier;
            this.camp = 1;

            // A warrior moves from the scan list to the virtualised list, and the transition cells
            // are refreshed to show that.
            VarG.virtliste.Add(this.nom);
            VarG.scannliste.Remove(this.nom);
            ActionsF.transition.updateCasesNoms();
        }else if(Overvehicule.isOvervehicule(this.nom)){//si c'est un overvehicule
            this.lgType = LgTypes.Overv;
            this.camp = 1;
            this.vehiculeID = returnVehiculeID(this);
        }else{//si c'est pas un lyokoguerrier ni overvehicule
            if (this.nom == "clone_aelita"){ //si c'est pas un lyokoguerrier ni overvehicule mais le clone, alors pas un monstre
                this.lgType = LgTypes.LyokoGuerrier;
                this.camp = 3;
            }else{//si c'est pas un lyokoguerrier ni overvehicule ni un clone alors monstre
                this.lgType = LgTypes.Monstre;
                this.camp = 0;
            }
        }

        // Added to liste before the copies are created, so this unit gets a lower index than its
        // copies.
        liste.Add(this);
        AI.speed = refAsset.vitesse;
        // CRD_Extract supplies both the territory and the spawn point; the object is reparented
        // under the territory's graph and takes its layer so it renders with that territory.
        territoire = CRD_Extract.getTerritoire();
		graph.transform.parent = territoire.graph.transform;
        graph.layer = territoire.graph.layer;
		// Spawned 5 units above the target point; gravity is only switched on at the end of the
		// appearance coroutine, so the unit hangs there during the fade-in.
		graph.transform.localPosition = CRD_Extract.getXYZvirt() + new Vector3(0f, 5, 0f);
        previousPosition = graph.transform.localPosition;
		vehiculeID = 0;
        graph.SetActive(true);

        // A clone_polymorphe takes the aelita form, which verifApparence uses for its red symbol.
        if (this.nom == "clone_polymorphe"){
            this.polymorpher("aelita");
        }
        PV = 100;
        AP = 8;
        // DEF and ATT are read again from the reference data by the name set above.
        DEF = RefLyokoLife.get(nom).defense;
        ATT = RefLyokoLife.get(nom).attaque;
        verifApparence();
        verifVisibilité();
        
        if (this.hasComCarte()){
            this.debugLyokoGuide("a déjà une carte com");
        }

		this.name = "lyokoGuide_" + nom;

		// Each copy goes through create and may itself come from the pool.
		for (int i = 0; i < NBcopies; i++)
		{
			create(nom, CRD_Extract, 0);
		}
        
        // enCreationDestruction is lowered only after the coroutine and proximity timer have
        // started, which lets updateTimer cancel the spawn fall.
        this.StartCoroutine("CoroutineAnimApparition");
        T_proximity.Start();
        enCreationDestruction = false;
	}


    /// <summary>
    /// Flickers the point, card and line over 13 steps 0.09 s apart (about 1.2 s) with random alpha
    /// in 0.1–0.9, ending at full alpha; inside a tower RVO avoidance is off and the card is not
    /// moved.
    /// </summary>
    public System.Collections.IEnumerator CoroutineAnimApparition()
    {
        if (INtour){
            rvoController.enabled = false;
        }else{
            rvoController.enabled = true;
    		Mcarte.transform.DOLocalMoveY(2.6f,0.1f);
    		Mcarte.transform.DOLocalMoveX(1.2f,0.1f);
        }

		Color c = Mpoint.GetComponent<SpriteRenderer>().color;
		Color c2 = Mcarte.GetComponent<SpriteRenderer>().color;
        Color c3 = lineR.material.GetColor("_Color");

		float newAlpha = 0f;
		for (int i = 0; i <= 12; i ++){
			if(i == 12){
				newAlpha = 1f;    // apparition.
			}else{
				newAlpha = UnityEngine.Random.Range(0.1f, 0.9f); //opacité constamment aléatoire et tendand verst 1.
			}

			c.a = newAlpha;
			c2.a = newAlpha;
			c3.a = newAlpha;

			Mpoint.GetComponent<SpriteRenderer>().color = c;
			Mcarte.GetComponent<SpriteRenderer>().color = c2;
			lineR.material.SetColor("_Color",c3);

			yield return new WaitForSeconds(0.09f);
		}
		// Gravity is turned on only after the last step, so the unit starts falling to the ground
		// after it has fully appeared.
		this.StopCoroutine("CoroutineAnimApparition");
        rvoController.gravity = true;
	}

    /// <summary>
    /// Hides the unit and parks it at local origin; a falling unit is hidden at once, others
    /// flicker over 13 steps with alpha 0.1–0.7 before ending at 0.
    /// </summary>
    public System.Collections.IEnumerator CoroutineAnimDisparition()
    {
		Color c = Mpoint.GetComponent<SpriteRenderer>().color;
        Color c2 = Mcarte.GetComponent<SpriteRenderer>().color;
        Color c3 = lineR.material.GetColor("_Color");

        if (!INtour){
		    Mcarte.transform.DOLocalMoveY(2.6f,0.1f);
		    Mcarte.transform.DOLocalMoveX(1.2f,0.1f);
        }

        // A unit already falling skips the animation so it disappears the moment it is
        // devirtualised.
        if (enChute){
            this.gameObject.transform.localPosition = new Vector3(0,0,0);
            this.gameObject.SetActive(false);
        }else{

    		float newAlpha = 0f;
    		for (int i = 0; i <= 12; i ++){
    			if(i == 12){
    				newAlpha = 0f;    // disparition.
    			}else{
    				newAlpha = UnityEngine.Random.Range(0.1f, 0.7f); //opacité constamment aléatoire.
    			}
    
    			c.a = newAlpha;
    			c2.a = newAlpha;
    			c3.a = newAlpha;

    			Mpoint.GetComponent<SpriteRenderer>().color = c;
    			Mcarte.GetComponent<SpriteRenderer>().color = c2;
    			lineR.material.SetColor("_Color",c3);
    
    			yield return new WaitForSeconds(0.09f);
    		}
            
            this.gameObject.transform.localPosition = new Vector3(0,0,0);
            this.gameObject.SetActive(false);

        }
		this.StopCoroutine("CoroutineAnimDisparition");
        rvoController.gravity = false;
    }

    /// <summary>
    /// True whenever the unit is not in a battle.
    /// </summary>
    public bool attendsCombat(){
        if (!en_combatEnCours){
            return true;
        }
        return false;
    }
    /// <summary>
    /// Walks liste from the end because devirtualiser removes the unit being updated; iterating
    /// backwards keeps the remaining indices valid.
    /// </summary>
    public static void updateTimers(){
        if (verifContinuelleON){
            for (int i=liste.Count-1; i>=0; i--){
                liste[i].updateTimer();
            }
        }
    }
    /// <summary>
    /// Each call advances the unit's timers; the steps run in this order and later ones read flags
    /// changed by earlier ones.
    /// </summary>
    public void updateTimer()
    {
        if (T_chute.incrementReach()){
            chuteTiming();
        }
        // On difficulty 2 there is no regain; on 0 PV rises by 5 up to 100, on other levels by 5
        // only while below 50 and capped at 50; e.g. level 1 with 48 gives 53, clamped to 50.
        if (T_regainPV.incrementReach()){
            if (VarG.difficultyLEVEL !=2){
                if(VarG.difficultyLEVEL == 0){
                    if(PV < 100){
                        PV+=5;
                        if(hasComCarte()){
                            ActionsComCarte.getByID(this.numero_Ca).AnimregainPV();
                        }
                        if (PV > 100){
                            PV = 100;
                        }
                    }
                }else{
                    if(PV < 50){
                        PV+=5;
                        if(hasComCarte()){
                            ActionsComCarte.getByID(this.numero_Ca).AnimregainPV();
                        }
                        if (PV > 50){
                            PV = 50;
                        }
                    }
                }
            }
        }


        // The fall starts when the ground is more than 5 away with gravity on and no tower
        // transition; otherwise the fall is cancelled, except while the unit is being created or
        // destroyed.
        if ((rvoController.distanceSol > 5.0f) && rvoController.gravity && transitionTour == false){
            this.confirmerChute();
        }else{
            if (enCreationDestruction!=true){
                this.annulerChute();
            }
        }

		// During a fall, dropping below 200 under the territory's own height ends the unit:
		// warriors through devirtR(true), everyone else through devirtualiser.
		if (T_chute.IsRunning()){
			if (this.transform.localPosition.y < -200 + territoire.graph.transform.localPosition.y){
                rvoController.gravity = false;
				Debug.Log("lyokoGuide > dévirtualisation par Chute"+graph.gameObject.layer);
				ChuteFX.create(this.transform.localPosition, territoire, graph.gameObject.layer);
				if(lgType == LgTypes.LyokoGuerrier){
					this.devirtR(true);
				}else{
					this.devirtualiser();
				}
			}
		}else{
            // A unit counts as moving only after travelling more than 3 since previousPosition,
            // which is updated only then; at 1 unit per tick it reads as stopped for three ticks
            // and moving on the fourth.
            if(transitionTour == false){
    			if (AI.TargetReached || AI.target == null || (Vector3.Distance(graph.transform.localPosition, previousPosition) <= 3)){
    				enDeplacement = false;
    			}else{
    				enDeplacement = true;
                    previousPosition = graph.transform.localPosition;
    			}
            }
		}

		// Only warrior-typed units run the speed gauge; vehicles and monsters keep the speed set
		// in determiner.
		if (lgType == LgTypes.LyokoGuerrier && T_SuperVitesse.incrementReach()){
			upSuperVitesseValues();
		}

        // Proximity checks run only on T_proximity ticks and only outside combat.
        if (T_proximity.incrementReach()){
            if (!en_combatEnCours){
                // Every tower is tested, so when several are within 25 the last one in listeTours
                // wins; leaving the recorded tower clears it to -99.
                foreach(Tour tr in territoire.listeTours){
                    if(Vector3.Distance(this.transform.position, tr.transform.position) < 25){
                        proximité_tour_entrable = true;
                        id_UNIV_tourEntrable = tr.ID_universel;
                    }else{
                        if(id_UNIV_tourEntrable == tr.ID_universel){
                            proximité_tour_entrable = false;
                            id_UNIV_tourEntrable = -99;
                        }
                    }
                }
                majIDtower();

                // Iterates a copy because collideWithMonster can devirtualise units and change
                // liste during the loop.
                foreach (LyokoGuide lgTest in liste.ToArray()){
                    if (lgTest.territoire==this.territoire && Vector3.Distance(this.transform.position, lgTest.transform.position) < 12){
                        // Remove then Add keeps each unit in the list at most once and moves it to
                        // the end.
                        listeEntitiesProx.Remove(lgTest);
                        listeEntitiesProx.Add(lgTest);
                        if (lgTest.camp ==0 && camp >=1){ //si c'est un monstre ou un nonCampé est à porté
                            collideWithMonster(lgTest);
                        }
                    }else{
                        listeEntitiesProx.Remove(lgTest);
                    }
                }
            }


            // Re-checked because a collision above may have just started a battle; otherwise the
            // unit joins the first active battle whose zone is within 30.
            if (!en_combatEnCours){
                foreach (ActionsCombat av in ActionsCombat.liste){
                    if(av.recyclable == false){
                        if (Vector3.Distance(this.transform.position, av.graph.battleZone.transform.position) < 30.0){                    
                            av.graph.combatScene.addBattleGuide(this, true);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// All outer guards must pass: this unit must be free, alive, not falling, not a vehicle, not
    /// paralysed and warrior-typed, and the monster must be outside towers, not spawning and not
    /// falling.
    /// </summary>
    void collideWithMonster(LyokoGuide lgTest)
    {
        Debug.Log(this.nom+" collideWithMonster "+lgTest.nom);
        if (!enCreationDestruction){
        if (!inTransporteur && !inSkidbladnir && PV > 0 && T_chute.IsRunning()==false && !isVehicule() && !paralysie){
        if (!lgTest.INtour && lgTest.enCreationDestruction != true && lgTest.T_chute.IsRunning() == false){
        if (!lgTest.enCreationDestruction && lgType == LgTypes.LyokoGuerrier){
        if (!LyokoGuerrier.getByName(this.nom).isInconscient()){
            // The meduse takes control only if it is not fighting, its power timer is idle and
            // nobody is already controlled; otherwise the collision falls through to the last
            // branch.
            if (lgTest.nom == "meduse" && lgTest.en_combatEnCours != true && !VarG.meduseFonction.T_utilisePouvoir.IsRunning() && VarG.meduseFonction.LGunderControl == null){
                if (this.nom == "clone_aelita"){
                    lgTest.devirtualiser();
                    ActionsF.clonageLG.endClone(false);
                }else if(hasVehicule()){
                    quitter_vehicule();
                }else{
                    // modePouvoir is picked by the first matching rule: territory destruction by
                    // xanatification gives 1, forceVolMemoireAdn 0, forceXanatification 1, aelita
                    // 0 unless hasDevirtMortelle, everyone else 1.
                    if(Camps.xana.detruireTerritoire_Par_Xanatification){
                        VarG.meduseFonction.modePouvoir=1;
                        if(this.nom != "aelita"){
                            if (this.territoire != VarG.carthage){
                                this.debugLyokoGuide("aucun lyokoguerrier n'est controlable pour détruire le territoire");
                                this.debugLyokoGuide(">>la méduse xanatifie donc dans le seul but d'envoyer les lyokoguerriers attaquer le territoire");
                            }
                        }
                    }else if(VarG.meduseFonction.forceVolMemoireAdn){
                        VarG.meduseFonction.modePouvoir=0;
                    }else if(VarG.meduseFonction.forceXanatification){
                        VarG.meduseFonction.modePouvoir=1;
                    }else if(this.nom == "aelita"){
                        if(VarG.aelita.hasDevirtMortelle() == false){
                            VarG.meduseFonction.modePouvoir=0;
                        }else{
                            VarG.meduseFonction.modePouvoir=1;
                        }
                    }else{
                        VarG.meduseFonction.modePouvoir=1;
                    }
                    VarG.meduseFonction.setLGcontrol(this);
                }
            }else if (lgTest.nom == "gardien"){
                if (lgTest.en_combatEnCours != true){
                    if (this.nom == "clone_aelita" && VarG.gardienFonction.utilisePouvoir && VarG.gardienFonction.LGunderControl==VarG.aelita){
                        lgTest.devirtualiser();
                        ActionsF.clonageLG.endClone(false);
                        
                    }else if (VarG.gardienFonction.utilisePouvoir == false && this.nom != "clone_aelita"){
                        this.quitter_vehicule();
                        VarG.gardienFonction.setLGcontrol(this);
                    }

                    // aelita devirtualises the gardien when it is already holding someone else.
                    if (this.nom == "aelita" && VarG.gardienFonction.utilisePouvoir && VarG.gardienFonction.LGunderControl != VarG.aelita){
                        lgTest.devirtualiser();
                    }

                }
            }else{
                // Any other contact: a clone ends at once, while a warrior starts a battle unless
                // it meets the meduse while get_ADN_state() returns 1; the meduse's power is
                // stopped first in both cases.
                if (this.nom == "clone_aelita"){
                    this.debugLyokoGuide("clone_aelita ne peut survivre à un ennemi de type non-meduse, destruction immediate",this.nom);
                    ActionsF.clonageLG.endClone(false);
                }else{
                    LyokoGuerrier _me = LyokoGuerrier.getByName(this.nom);
                    if (lgTest.nom == "meduse"){
                        VarG.meduseFonction.stopperPouvoir();
                    }
                    if (_me.get_ADN_state() == 1 && lgTest.nom == "meduse"){
                        this.debugLyokoGuide(this.nom + " ne peut s'engager en combat avec meduse car est confus");
                    }else{
                        ActionsCombat.battleCollide(this, lgTest);
                    }
                }
            }
        }}}}}
    }



    //SUPERVITESSE ET DEPLACEMENTS

    public float getSuperVitesseJauge(){
		return superVitesseJauge;
	}
	/// <summary>
	/// Only the lower bound is enforced here; a value above 100 is kept until upSuperVitesseValues
	/// runs.
	/// </summary>
	public void set_superVitesse(float a)
	{
		this.superVitesseJauge = a;
		if (superVitesseJauge <= 0f)
		{
			superVitesseJauge=0f;
		}
	}
	/// <summary>
	/// Runs on T_SuperVitesse ticks; the speed is set from the gauge before the gauge changes, so
	/// it trails the gauge by one tick.
	/// </summary>
	public void upSuperVitesseValues(){
		if (hasVehicule()){
			// With a vehicle, speed and turning come from the vehicle's reference data and the
			// gauge only refills, by 5 in a tower and 1 elsewhere.
			this.AI.speed = RefLyokoLife.get(returnNomVehicule()).vitesse;
			this.AI.turningSpeed = RefLyokoLife.get(returnNomVehicule()).vitesse;
			if (superVitesseJauge < 100){
				if (INtour){
					superVitesseJauge+=5;
				}else{
					superVitesseJauge+=1;
				}
				if (superVitesseJauge > 100){
					superVitesseJauge = 100;
				}
			}

		}else{
			// On foot speed is gauge × 0.07 + 7: a full gauge gives 14 and an empty one 7.
			this.AI.speed = (superVitesseJauge * 0.07f) +7;
			this.AI.turningSpeed =  (superVitesseJauge * 0.07f) +7;

			// Moving drains 1 per tick down to 0; standing refills 3 per tick in a tower and 1
			// elsewhere, capped at 100.
			if (enDeplacement == true){
				if (superVitesseJauge > 0){
					superVitesseJauge-=1;
				}
				if (superVitesseJauge < 0){
					superVitesseJauge = 0;
				}
			}else{

				if (superVitesseJauge < 100){
					if (INtour){
						superVitesseJauge+=3;
					}else{
						superVitesseJauge+=1;
					}
					if (superVitesseJauge > 100){
						superVitesseJauge = 100;
					}
				}
			}
		}
	}








    //LIMITE SKID  CLEF ETC...

	public bool isAtSkid()
	{
		return ATskid;
	}
	
	public bool isAt_interfaceCarthage()
	{
		return AT_interfaceCarthage;
	}
	
	public bool isAtClef()
	{
		return ATclef;
	}
	
	public bool isAtLimite()
	{
		return INlimite;
	}

//CHANGEMENTCITY

    public void changer_territoire(bool utiliseTunnel = false){

        Tour tourOrigine = Tour.getByID(id_UNIV_tourEntrable);
        debugLyokoGuide("tourOrigine"+tourOrigine.ID_universel);
        debugLyokoGuide("changementTerritoirepart1");
        if(utiliseTunnel){
            debugLyokoGuide("tunnelChoixChangementTerritoire", ActionsF.carthageElementZoom.tunnelChoix.Nom);

            territoire = ActionsF.carthageElementZoom.tunnelChoix;
        }else{
            territoire = Territoire.getByName(tourOrigine.getPassageNom());

    		graph.transform.parent = territoire.graph.transform;

            graph.layer = territoire.graph.layer;

            graph.transform.localPosition = tourOrigine.getPassage().transform.localPosition;

            this.previousPosition = graph.transform.localPosition;
        }
        debugLyokoGuide("tourVisee"+tourOrigine.getPassage().ID_universel);
        debugLyokoGuide("changementTerritoirepart2");

        debugLyokoGuide("changementTerritoirepart3");

        // If the strategic camera was following this unit, warriors get it recentred on their
        // name's coordinates and other camps stop the centring.
        if (ActionsF.carteVirtuelle.camStrategicRTS.FollowTarget == this.transform){
            if (camp == 1){
                ActionsF.carteVirtuelle.locstart(CRDManager.c(nom), false);
            }else{
                ActionsF.carteVirtuelle.stopCentrage();
            }
        }
    }


    public void polymorpher(string nomPolymorphat){
        polymorphisme = nomPolymorphat;
        
    }
//==================================================================================
//==================================================================================
    //gestion des actions contextuelles

    public void activerClef()
    {
    }

	//UTILISER LES METHODES DE COMBAT

	public void recevoirDegats(int tauxDegats)
    {
        if (PV>0){
            PV-=tauxDegats;
            if (PV<=0){
                PV=0;
                if(isVehicule() == false){
                    if(lgType == LgTypes.LyokoGuerrier){
                        devirtR();
                    }else{
                        this.devirtualiser();
                    }
                }
            }
            // The card animation plays on every hit taken while alive, including the final one.
            if(hasComCarte()){
                ActionsComCarte.getByID(this.numero_Ca).AnimpertePV();
            }
        }else{
            PV=0;
        }
    }

	/// <summary>
	/// Paralysing a warrior held by the gardien also caps its PV at 50; any paralysis stops
	/// movement.
	/// </summary>
	public void paralyser(bool onOFF)
    {
        paralysie = onOFF;
        if (paralysie)
        {
            if (lgType == LgTypes.LyokoGuerrier)
            {
                if (VarG.gardienFonction.utilisePouvoir){
                    if (VarG.gardienFonction.LGunderControl == LyokoGuerrier.getByName(this.nom))
                    {
                        if (PV > 50)
                        {
                            PV = 50;
                        }
                    }
                }
            }
            this.stopMove();
        }
    }



    public bool vehiculePossible(string nom)
    {
        return false;
    }

    public void supprimer_vehicule()
    {

    }


    /// <summary>
    /// Does something only while falling, so repeated calls are harmless.
    /// </summary>
    public void annulerChute(){
        if (this.enChute == true){
            Debug.Log(this.nom + "annulerChute");
            T_chute.Stop();
            enChute = false;
        }
    }
    /// <summary>
    /// Does something only when not already falling; it stops movement and starts T_chute with the
    /// countdown values 20 and 60.
    /// </summary>
    public void confirmerChute(){
        if (this.enChute == false){
            this.stopMove();
            enChute = true;
            enDeplacement = false;
            debugLyokoGuide (nom, "est en chute libre");
            this.secondeAvChute = 20;
            this.milisecondeAvChute = 60;
            T_chute.Start();
        }
    }
    public void chuteTiming(){
        
    }

    /// <summary>
    /// Used by devirtualiser to stop the fall timer and zero both countdown values.
    /// </summary>
    public void chuteRaz(){
        T_chute.Stop();
        this.secondeAvChute = 0;
        this.milisecondeAvChute = 0;
    }



	public void deleteGraph_vehicule(){
	}

    public void quitter_vehicule(bool fixVouteCeleste = false)
    {
    }

    public void changerPassagerEnConducteur()
    {
        verifApparence();
    }

    public void changer_vehicule()
    {
    }


    public ActionsOvervehicule getUsedVehicule()
    {
        return ActionsF.overbike;
    }


    public bool isConducteur()
    {
        return false;
    }
    public bool isPassager()
    {
        return false;
    }
    /// <summary>
    /// vehiculeID 0 means no vehicle; returnVehiculeID maps Overbike, Overboard and Overwing to 1,
    /// 2 and 3.
    /// </summary>
    public bool hasVehicule()
    {
        if (vehiculeID != 0){
            return true;
        }
        return false;
    }
    public bool isVehicule()
    {
        return Overvehicule.isOvervehicule(this.nom);
    }
    public string identifier_VehiculeMontable_Nom(){
        return string.Empty;
    }
    public string returnNomVehicule()
    {
        // vehiculeID indexes VarG.vehiculesNames directly.
        return VarG.vehiculesNames[vehiculeID];
    }
    public bool hasMoreThan2Passager()
    {
        return false;
    }
    public bool hasPassager()
    {
        if (this.getUsedVehicule().utilisateurListe.Count > 1){
            return true;
        }
        return false;
    }
    public bool isMonter()
    {
        return this.getUsedVehicule().conducteurExistant();
    }
    /// <summary>
    /// Name comparison is exact and case-sensitive; any other name gives 0.
    /// </summary>
    public static int returnVehiculeID(LyokoGuide lg){
    	if(lg.nom == "Overbike"){
    		return 1;
    	}else if(lg.nom == "Overboard"){
    		return 2;
    	}else if(lg.nom == "Overwing"){
    		return 3;
    	}else{
    		return 0; // pour les persos et les non handled
    	}
    }

    /// <summary>
    /// Copies the driver's location state onto the passenger named second in the vehicle's user
    /// list, whose guide index comes from getGuideID.
    /// </summary>
    public void correspondancePassagerConducteur(){
        if(this.isConducteur () && this.hasPassager()){
            LyokoGuerrier passager = LyokoGuerrier.getByName(getUsedVehicule().utilisateurListe[1]);
            int index = passager.getGuideID();
            getByID(index).pposition = this.pposition;
            getByID(index).objectif = this.objectif;
            getByID(index).idtower = this.idtower;
            getByID(index).territoire =  this.territoire;
            getByID(index).enDeplacement =  this.enDeplacement;
            getByID(index).proximité_tour_entrable =  this.proximité_tour_entrable;
            getByID(index).INtour =  this.INtour;
            getByID(index).INlimite = this.INlimite;
            getByID(index).ATclef = this.ATclef;
            getByID(index).ATskid = this.ATskid;
            getByID(index).AT_interfaceCarthage = this.AT_interfaceCarthage;
            getByID(index).id_UNIV_tourEntrable = this.id_UNIV_tourEntrable;
        }
    }
    //COMBATACTIVE

	public void engager_combat(CombatScene CS){
        if (!en_combatEnCours){
            stopMove();
            en_combatEnCours = true;
            currentCombatScene = CS;
        }
	}





    /// <summary>
    /// Resets the per-battle flags; currentCombatScene is left as it was.
    /// </summary>
    public void terminer_combat()
    {
        if (en_combatEnCours == true)
        {
			this.debugLyokoGuide(this.nom+" a fini son combat");
            en_combatEnCours = false;
			isAttacking = false;
			attendsBattleTurn = true;
			ModeDefense = false;
			blocageATT = 0;
        }
    }







    public void shutdown()
    {
        terminer_combat();
    }


    /// <summary>
    /// Stops the fall timer; only a fall loss goes further, ending the game in mission mode,
    /// otherwise firing the loss anomalies and message and recording the name in perdusliste.
    /// </summary>
    public void devirtR(bool fromChute = false)
    {
							T_chute.Stop();
					devirtR_Started = true;
        debugLyokoGuide ("DevirtR");
		if (fromChute){
            if(VarG.ModeMission){
                GameScene.gameOver(MSG.getWord("lgPerdu"),true, false);
            }else{
                ActionsAnomalie.executionMultiple("lgPerdu");
                MSG.aff("lgPerdu");
                VarG.perdusliste.Add(this.nom);
                if (devirtR_Started){
                    if(lgType == LgTypes.LyokoGuerrier){
                        LyokoGuerrier.getByName(this.nom).setInDevirt(false,false, false,false);
                    }
                }
            }
        }
    }











	/// <summary>
	/// Opens the battle menu on the unit's card, found by name rather than by numero_Ca.
	/// </summary>
	public void startBattleTurn()
	{
		attendsBattleTurn = false;
		
		if (hasComCarte()){
			int g_index = ActionsComCarte.identifier(this.nom);
			ActionsComCarte.getByID(g_index).pushFront();
			ActionsComCarte.getByID(g_index).AFFbattleMenu();
		}
		
	}
    /// <summary>
    /// Tears the unit down and returns it to the pool; name-based steps must run before nom is
    /// cleared further down.
    /// </summary>
    public void devirtualiser()
    {
        // Raised first so collisions and fall cancelling ignore the unit while it is torn down.
        this.enCreationDestruction = true;
        this.T_SuperVitesse.Stop();
        this.T_regainPV.Stop();
        this.T_proximity.Stop();
        this.listeEntitiesProx.Clear();
        // An active object fades out through the coroutine; an already inactive one is hidden and
        // parked immediately.
        if (gameObject.activeSelf)
        {
            this.StartCoroutine("CoroutineAnimDisparition");
        }else{
            Debug.LogWarning("on a contourner un truc et la devirt se produit deux fois, ce n'est pas normal");
            this.gameObject.transform.localPosition = new Vector3(0,0,0);
            this.gameObject.SetActive(false);
            this.rvoController.gravity = false;
        }

		this.debugLyokoGuide("devirtualisation " + nom);
        chuteRaz();
        set_superVitesse(100);
				                                        ActionsF.carteVirtuelle.stopCentrageFor(this.gameObject);
        if(hasComCarte()){
            ActionsComCarte aC = ActionsComCarte.getByID(ActionsComCarte.identifier(nom));
            aC.fermer();
        }else{
            Debug.Log(this.nom +" has no com card to close");
        }
        // Releases the meduse's control if this unit was the one being controlled.
        if (VarG.meduseFonction.LGunderControl != null && VarG.meduseFonction.LGunderControl == LyokoGuerrier.getByName(this.nom)){
            VarG.meduseFonction.RAZ(false);
        }

        if (!isVehicule() && hasVehicule()){
            quitter_vehicule();
        }


        // A boss being removed resets its own power state; removing odd re-allows the laser-arrow
        // call.
        if (this.nom == "meduse")
        {
            VarG.meduseFonction.RAZ(false);
        }
        else if(this.nom == "gardien")
        {
            VarG.gardienFonction.RAZ(false);
        }
        else if(this.nom == "kolosse")
        {
            VarG.kolosseFonction.RAZ(false);
        }else if(this.nom == "kalamar"){
            VarG.kalamarFonction.RAZ(false);
        }else if (this.nom == "odd")
        {
            ActionsF.flecheLaser.appel_1_fois_par_virt = false;
        }

        this.polymorphisme = string.Empty;
        this.paralysie = false;
        this.terminer_combat();
        this.enDeplacement = false;
        this.transitionTour = false;
        // Clearing nom here also makes hasComCarte and identifier_CAudio return no card
        // afterwards.
        this.nom = string.Empty;
        this.pposition = null;
        this.territoire = null;
        this.isRetrievingData = false;
        this.attendsBattleTurn = true;
        this.deleteObjectif();
        this.idtower = -1;
        this.inTransporteur = false;
        this.inSkidbladnir = false;
        this.enChute = false;
        this.isAttacking = false;
        this.camp = -1;
        this.numero_Ca = -1;
        this.ModeDefense = false;
		this.INtour = false;
		this.blocageATT = 0;
        PV = 0;AP=0;
		unitésEnPlus = false;
        this.attaquerTour = false;
        this.defendreTour = false;
        this.attaquerCoeur = false;
        this.harcelerLG = false;
		this.harcelerWhichLG = string.Empty;
		this.stopAttaqueTourLoop();
		defendreTourIDuniv = 0;
		this.stopHarcelementLoop();
		this.devirtR_Started = false;

		// Removing from liste shifts later units down by one, so any index kept from
		// identifierGuide or getByID becomes invalid.
		liste.Remove(this);
		listeRecyclable.Add(this);
        recyclable = true;
		// Lowered last so the pooled unit is ready for create to reuse.
		this.enCreationDestruction = false;
    }

//==================================================================================
//==================================================================================
    //actions contextuelles




    public void entrer_tour(){
        if (!this.INtour){
		if (!enDeplacement){
            if (territoire.isInDestruction){
                MSG.aff("impoInDestruct");
            }else{


                if (Tour.getByID(id_UNIV_tourEntrable).activation == "xana"){
                    if (this.nom == "aelita"){
                        if (hasVehicule()){
                            quitter_vehicule();
                        }
                        
                        this.entrer_tourSuite();
                    }else{
                        MSG.aff("aelitaException");
                    }
                }else{
                    this.entrer_tourSuite();
                }
            }
        }
        }
    }

    /// <summary>
    /// Hands movement over to a tween: target, AI, trigger and gravity are switched off so
    /// pathfinding and fall detection cannot fight the one-second move onto the tower.
    /// </summary>
    private void entrer_tourSuite(){
        objectif = null;
        AI.target = null;
        this.enDeplacement = true;
        transitionTour = true;
        this.triggerCollider.enabled = false;
        this.AI.enabled = false;
        this.rvoController.gravity = false;
        // Stopping the appearance coroutine keeps it from overwriting the fades started below.
        this.StopCoroutine("CoroutineAnimApparition");
        graph.transform.DOLocalMove(Tour.getByID(id_UNIV_tourEntrable).transform.localPosition, 1f).OnComplete(entrer_tourEnd);
        Mpoint.GetComponent<SpriteRenderer>().DOFade(0f,1f);
        Mcarte.GetComponent<SpriteRenderer>().DOFade(1f,1f);

        // Cards of units already in this tower are stacked at heights 7, 10, 13…; sorted heights 7
        // and 10 give i = 2, so this card goes to 13 and the unit turns 120°, while 7 and 13 give
        // i = 1.
        List<float> hauteursOccupees = new List<float>();
        foreach(LyokoGuide lg in liste){
            if(lg.INtour && lg != this && (lg.id_UNIV_tourEntrable == id_UNIV_tourEntrable)){
                hauteursOccupees.Add(lg.Mcarte.transform.localPosition.y);
            }
        }
        int i = 0;
        hauteursOccupees.Sort();
        foreach (float y in hauteursOccupees){
            // The equality test is exact, so a card still mid-tween is not counted as occupying
            // its slot.
            if(7 + 3*i == y){
                i++;
            }else {
                break;
            }
        }
        Mcarte.transform.DOLocalMoveY(7 + 3*i, 0.8f);
        this.transform.DOLocalRotate(new Vector3(0,60*i,0), 0.8f);
        Mcarte.transform.DOLocalMoveX(3f,0.8f);

        // The line fades from its colour to transparent at its far end, matching what SetApparence
        // does for units inside a tower.
        Color32 c2 = currentLineColor;
        c2.a = 0;
        Color2 colorsFrom = new Color2(currentLineColor, currentLineColor);
        Color2 colorsTo = new Color2(currentLineColor, c2);
        lineR.DOColor(colorsFrom, colorsTo, 0.4f);

    }
    /// <summary>
    /// Completion callback of the entry tween; only here does INtour become true and health regain
    /// start.
    /// </summary>
    private void entrer_tourEnd(){
        this.rvoController.enabled = false;
        if(this.hasComCarte())
        {
            ActionsComCarte.getByID(numero_Ca).chosenSMenu = SecondaryMenu.actions;
            ActionsComCarte.getByID(numero_Ca).graph.menuPrincipal.desaffichage(false);
            ActionsComCarte.getByID(numero_Ca).graph.menuSecondaire.affichage(false);
        }
        T_regainPV.Start();
        enDeplacement = false;
        transitionTour = false;
        INtour = true;
    }

    /// <summary>
    /// The tower ID is saved because proximity updates during the one-second exit tween can clear
    /// id_UNIV_tourEntrable; sortir_tourEnd puts it back.
    /// </summary>
    public void sortir_tour()
    {
        this.rvoController.enabled = true;
       T_regainPV.Stop();
       saveIDtourTemp = id_UNIV_tourEntrable;
       this.isRetrievingData = false;
       this.enDeplacement = true;
       transitionTour = true;
       this.INtour = false;
       this.triggerCollider.enabled = true;
       this.AI.enabled = true;
       this.rvoController.gravity = true;
       // The unit returns to the tower's getCrdToVirt point with AI, collider and gravity already
       // back on.
       graph.transform.DOLocalMove(Tour.getByID(id_UNIV_tourEntrable).getCrdToVirt(), 1f).OnComplete(sortir_tourEnd);

       Mpoint.GetComponent<SpriteRenderer>().DOFade(1f,1f);
       Mcarte.GetComponent<SpriteRenderer>().DOFade(1f,1f);
       Mcarte.transform.DOLocalMoveY(2.6f,0.8f);
       Mcarte.transform.DOLocalMoveX(1.2f,0.8f);


        Color2 colors = new Color2(currentLineColor, currentLineColor);
        lineR.DOColor(colors, colors, 0.4f);

    }

    /// <summary>
    /// Completion callback of the exit tween; it restores the tower ID and proximity so the unit
    /// can re-enter straight away.
    /// </summary>
    private void sortir_tourEnd()
    {
        if (this.hasComCarte())
        {
            ActionsComCarte.getByID(numero_Ca).graph.menuSecondaire.desaffichage(false);
            ActionsComCarte.getByID(numero_Ca).graph.menuPrincipal.affichage(false);
        }
        enDeplacement = false;
        transitionTour = false;

       proximité_tour_entrable = true;
       id_UNIV_tourEntrable = saveIDtourTemp;

    }

    /// <summary>
    /// Sector numbers shown to the player are one-based: ID_de_secteur 0 gives idtower 1.
    /// </summary>
    public void majIDtower()
    {
       if (this.INtour || this.proximité_tour_entrable){
            idtower = Tour.getByID(id_UNIV_tourEntrable).ID_de_secteur + 1;

       }else{
           idtower = -1;
       }
    }

    public void agir_interface(){
        this.debugLyokoGuide ("AGIT AVEC INTERFACE");
    }
    public void attente_ascenceur(){
        this.debugLyokoGuide ("AGIT AVEC ascenceur");
    }

    /// <summary>
    /// A tower reported as KO rejects every action; otherwise the action code picks the effect from
    /// the tower's activation string.
    /// </summary>
    public void agirTour(ActionTour code)
    {
        Tour _tour = Tour.getByID(id_UNIV_tourEntrable);
        if (_tour.isKo()){
            MSG.aff("agirTourImpoIsKo");
        }else{
		    // Data retrieval sets the flag and starts the transition unless it is already in
		    // animzoom2.
		    if(code == ActionTour.retrieveData){
				this.isRetrievingData = true;
                if (ActionsF.transition.etat != Etat.animzoom2){
                    ActionsF.transition.execution(true);
                }
			}
            if (code == ActionTour.codeEarth)
            {
                // A tower activated by "lyoko" launches matAelita and returns; the other
                // activations only show an unavailability message.
                if (_tour.activation == "lyoko")
                {
                    ActionsF.matAelita.lancer();
                    return;
                }
                if (_tour.activation == "xana")
                {
                    MSG.aff2(MSG.getWord("indispo") + ":" + MSG.getWord("tour")+" "+ MSG.getWord("activ"));
                }
                else if (_tour.activation == "jeremie")
                {
                    MSG.aff2(MSG.getWord("indispo") + ":" + MSG.getWord("tour")+" "+ MSG.getWord("activ"));
                }
                else if (_tour.activation == "hopper")
                {
                    MSG.aff2(MSG.getWord("indispo") + ":" + MSG.getWord("tour")+" "+ MSG.getWord("activ"));
                }
            }
            else if (code == ActionTour.codeLyoko)
            {
                // codeLyoko deactivates a "xana" tower in favour of "lyoko"; a "jeremie" tower
                // only shows a message.
                if (_tour.activation == "xana")
                {
                    MSG.aff2(nom + " " + MSG.getWord("adesactiver") + " " + idtower);
                    _tour.desactiver("lyoko");
                }else if (_tour.activation == "jeremie"){
                    MSG.aff2(nom + " " + MSG.getWord("empecheXana") + " " + idtower);
                }
                
            }
            else if (code == ActionTour.destroySector && LyokoGuerrier.detruireTerritoirePossible && territoire.Id <= 3)
            {
                Territoire.getByID(_tour.type_secteur).detruire(false, _tour);
                sortir_tour();
            }
        }
    }






    /// <summary>
    /// Refreshes numero_Ca as a side effect of every call, so callers can use numero_Ca right after
    /// it returns true.
    /// </summary>
    public bool hasComCarte(){
        maj_NumeroCAudio();
        if (numero_Ca!=-1)
        {
            return true;
        }
        
        return false;
    }
    /// <summary>
    /// Clicking the unit centres the map on it; warriors also open their card.
    /// </summary>
    public override void OnMouseDownRaycast()
    {
		ActionsF.carteVirtuelle.centrer(this);
        if(lgType == LgTypes.LyokoGuerrier){
            ActionsComCarte.openFor(nom, true);
        }
    }
    
    
    
    
    
    /// <summary>
    /// The first matching rule sets the look: Xana-controlled warriors purple, camp 0 red, then
    /// clone_aelita, aelita, vehicles, hopper, jeremie, and green for everyone else, with passenger
    /// or driver point sprites where they apply.
    /// </summary>
    public void verifApparence(){
        
        // A driver refreshes its passenger's look first.
        passagerUpdateApparence();

        if(lgType == LgTypes.LyokoGuerrier && LyokoGuerrier.getByName(nom).controleXana){
            SetApparence("purple_"+1, "purple", "purple", "symbole_"+nom);
        }else if(camp == 0 ){

            if(nom == "clone_polymorphe"){
                // A polymorphic clone shows the symbol of its current form rather than its own
                // name.
                SetApparence("red_"+1, "red", "red", "symbole_"+polymorphisme);
            }else{
                SetApparence("red_"+1, "red", "red", "symbole_"+nom);
            }

        }else if (nom == "clone_aelita"){
            SetApparence("yellow_"+1, "yellow", "yellow", "symbole_clone");
        }else if (nom == "aelita"){
            if(isPassager()){
                SetApparence("yellow_"+1, "passager_yellow", "yellow", "symbole_aelita");
            }else if(isConducteur()){
                SetApparence("yellow_"+1, "conducteur_yellow", "yellow", "symbole_aelita");
            }else{
                SetApparence("yellow_"+1, "yellow", "yellow", "symbole_aelita");
            }
        }else if(Overvehicule.isOvervehicule(nom) ){
            SetApparence("blue_"+1, "blue", "blue", "symbole_"+nom);
        }else if (nom == "hopper"){
            SetApparence("white_"+1, "white", "white", "symbole_hopper");
        }else if (nom == "jeremie"){
            SetApparence("green_"+1, "green", "green", "symbole_hopper");
        }else if(isPassager()){
            SetApparence("green_"+1, "passager_green", "green", "symbole_"+nom);
        }else if(isConducteur()){
            SetApparence("green_"+1, "conducteur_green", "green", "symbole_"+nom);
        }else{
            SetApparence("green_"+1, "green", "green", "symbole_"+nom);
        }
    }

    /// <summary>
    /// Sets card, symbol and point sprites from the mini-card sheets; an empty symbol name hides
    /// the symbol object.
    /// </summary>
    void SetApparence(string bgColor, string point, string lineColor, string symboleName)
    {
        Mcarte.GetComponent<SpriteRenderer>().sprite = SpriteSheet.getByName(GameScene.miniCartes_sp, bgColor);

        if(symboleName == string.Empty){
            McarteSYMB.SetActive(false);
        }else{
            McarteSYMB.SetActive(true);
            McarteSYMB.GetComponent<SpriteRenderer>().sprite = SpriteSheet.getByName(GameScene.miniCartes_sp, symboleName);
        }

        Mpoint.GetComponent<SpriteRenderer>().sprite = SpriteSheet.getByName(GameScene.miniCartesPoints_sp, point);

        // Line colour names map to the colour parameters, and any name not listed falls back to
        // blue.
        Color32 color;
        if(lineColor == "red"){
            color = GameScene.colorParameters.LGuideColorRed;
        }else if(lineColor == "yellow"){
            color = GameScene.colorParameters.LGuideColorYellow;
        }else if(lineColor == "green"){
            color = GameScene.colorParameters.LGuideColorGreen;
        }else if(lineColor == "purple"){
            color = GameScene.colorParameters.LGuideColorPurple;
        }else if(lineColor == "white"){
            color = GameScene.colorParameters.LGuideColorWhite;
        }else {
            color = GameScene.colorParameters.LGuideColorBlue;
        }

        Color32 color2 = color;

        // Inside a tower the line fades to transparent at its far end; currentLineColor keeps the
        // opaque colour for the tower tweens.
        if (INtour){
            color2.a = 0;
        }

        lineR.SetColors(color,color2);

        currentLineColor = color;
    }
    
    

	/// <summary>
	/// Clears the target and locks RVO so the unit stays put until startMove.
	/// </summary>
	public void stopMove()
    {
        this.enDeplacement = false;
        this.AI.target = null;
        this.AI.canMove = false;
        this.rvoController.locked = true;
    }

	/// <summary>
	/// Does not set a target; setObjectif calls this after giving AI one.
	/// </summary>
	public void startMove()
    {
        this.AI.canMove = true;
        this.enDeplacement = true;
        this.rvoController.locked = false;
    }

    public void vehiculeConduitUpdatePosition(){
        if (this.isConducteur()){
            LyokoGuide lgVehicule = getByID(identifierGuide(returnNomVehicule()));
            lgVehicule.territoire = this.territoire;
        }
    }
    public void passagerUpdatePosition(){
        if (this.isConducteur() && this.hasPassager()){
            LyokoGuide lgpass = getByID(identifierGuide(this.getUsedVehicule().utilisateurListe[1]));
            lgpass.territoire = this.territoire;
            lgpass.verifApparence();
        }
    }
    public void passagerUpdateApparence(){
        if (this.isConducteur() && this.hasPassager()){
            LyokoGuide lgpass = getByID(identifierGuide(this.getUsedVehicule().utilisateurListe[1]));
            lgpass.verifApparence();
        }
    }
    public void passagerUpdateVisibilité(){
        if (this.isConducteur() && this.hasPassager()){
            LyokoGuide lgpass = getByID(identifierGuide(this.getUsedVehicule().utilisateurListe[1]));
            lgpass.territoire = this.territoire;
            lgpass.verifVisibilité();
        }
    }

    public void maj_NumeroCAudio(){
        numero_Ca = identifier_CAudio();
    }



	/// <summary>
	/// Only warrior-typed units with a name can match; returns the first card whose nom equals this
	/// unit's name, or -1.
	/// </summary>
	public int identifier_CAudio()
	{
		int result = -1;
		if (nom != string.Empty && lgType == LgTypes.LyokoGuerrier)
		{
			for (int i = 0; i < ActionsComCarte.liste.Count; i++)
			{
				if (this.nom == ActionsComCarte.getByID(i).nom)
				{
					result = i;
					break;
				}
			}
		}
		return result;
	}






	/// <summary>
	/// Returns the liste position of the first unit with that name, or 999 when none matches.
	/// </summary>
	public static int identifierGuide(string a)
	{
		int result = 999;
		for (int j = 0; j < liste.Count; j++)
		{
			if (LyokoGuide.getByID(j).nom == a)
			{
				result = j;
				break;
			}
		}
		return result;
	}
	//============================================================================================
	//============================================================================================


	//===================================
	// Behaviour
	//===================================

	public void attaquerTourLoop(){
    }
	/// <summary>
	/// Clears the tower attack order and its target ID.
	/// </summary>
	public void stopAttaqueTourLoop()
    {
		attaquerTour = false;
		attaquerTourIDuniv = 0;
    }
	/// <summary>
	/// The target is resolved once by name into objectif; harcelerWhichLG keeps the name.
	/// </summary>
	public void ordonnerHarcelement(string lg_a_harceler)//rejeux
    {
        if(this.isMeduseGardienOccuper() == false){
		debugLyokoGuide("s'est fait ordonné d'harceler" + lg_a_harceler);
			objectif = getByID(identifierGuide(lg_a_harceler));
		harcelerWhichLG = lg_a_harceler;
		startHarcelementLoop();
        }
    }

    public bool isMeduseGardienOccuper()
    {
        return false;
    }
	public void ordonnerAttaqueCoeur()//rejeux
    {
        if(this.isMeduseGardienOccuper() == false){
		stopHarcelementLoop();
		attaquerCoeur = true;
        }
    }
	public void ordonnerDefenseTour(int numTour_IDuniv)//rejeux
    {
		if(this.isMeduseGardienOccuper() == false){
		debugLyokoGuide(this.nom + "s'est fait ordonné de defendre la tour" + numTour_IDuniv+1);
		stopHarcelementLoop();
		defendreTourIDuniv = numTour_IDuniv;
		defendreTour = true;
		}
    }
	public void ordonnerAttaqueTour(int numTour_IDuniv)//rejeux
    {
		if(this.isMeduseGardienOccuper() == false){
		stopHarcelementLoop();
		attaquerTourIDuniv = numTour_IDuniv;
		attaquerTour = true;
		}
    }
	public bool isLG_accessibleInCarthage(LyokoGuide lgHeros)
    {
        return true;
    }
	public void harcelementLoop(){
    }
	public void startHarcelementLoop(){
    }
	public void stopHarcelementLoop(){
    }
	/// <summary>
	/// Entering the transport drops any vehicle first, then visibility and card index are
	/// refreshed.
	/// </summary>
	public void getInTransporteur(){
        if (hasVehicule())
        {
            quitter_vehicule();
        }
        inTransporteur = true;
        verifVisibilité();
        maj_NumeroCAudio();
    }
    /// <summary>
    /// Leaving the transport sets the new territory and recentres the map on it.
    /// </summary>
    public void getOutTransporteur(Territoire territoireTRP)
    {
    	debugLyokoGuide("getOutTransporteur");
        inTransporteur = false;
        territoire = territoireTRP;
        verifPosition();
        verifVisibilité();
        maj_NumeroCAudio();
				ActionsF.carteVirtuelle.locstart(CRDManager.c(territoireTRP.Nom),false);
        ActionsF.carteVirtuelle.majAff_lyokoG();
        
    }
	
	
	

    /// <summary>
    /// opposite picks the other side: camp 1 with opposite false or camp 0 with opposite true
    /// searches camp 1, anything else camp 0, so a camp 3 clone always gets camp 0; the caller
    /// itself and guides whose doExists returns false are skipped.
    /// </summary>
    public static List<LyokoGuide> GetAllFighters_FromIdenticBattle(LyokoGuide fightingLG, bool opposite)
    {
        List<LyokoGuide> ret = new List<LyokoGuide>();
        int camp = 0;
        if ((fightingLG.camp == 0 && opposite == true) || (fightingLG.camp == 1 && opposite == false)){
            camp = 1;//le camp du lg qui renvoit BC
        }else{
            camp = 0;
        }
        foreach(BattleGuide bg in fightingLG.currentCombatScene.AllBattleGuides){
            if(bg.doExists()){
                if(bg.camp == camp){
                    if(bg.linkedGuide != fightingLG){
                        ret.Add(bg.linkedGuide);
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Exact territory match, so the default null territory returns units with no territory set,
    /// such as none in liste after devirtualiser removes them.
    /// </summary>
    public static List<LyokoGuide> GetAllLgIn(Territoire territoireSearched = null, LgTypes ofType = LgTypes.LyokoGuerrier, LyokoGuide minusThisLGuide = null)
    {
        List<LyokoGuide> ret = new List<LyokoGuide>();

        foreach(LyokoGuide lg in liste){
            if(lg.territoire == territoireSearched && lg != minusThisLGuide && lg.lgType == ofType){
                ret.Add(lg);
            }
        }

        return ret;
    }
    /// <summary>
    /// Filters listeEntitiesProx by type and drops this unit, which the proximity scan always
    /// includes.
    /// </summary>
    public List<LyokoGuide> GetAllLgProx(LgTypes ofType)
    {
        List<LyokoGuide> ret = new List<LyokoGuide>();

            foreach(LyokoGuide lg in listeEntitiesProx){
                if(lg != this && lg.lgType == ofType){
                    ret.Add(lg);
                }
            }

        return ret;
    }
	//
	
	
    public bool verifierAP(int typeCombat){
        int AP_atk = VarG.difficultyAtk[VarG.difficultyLEVEL].parametres[typeCombat];

        if ((AP - AP_atk) >= 0){
            if(en_combatEnCours){
                currentCombatScene.verifAPSelection = true;
                currentCombatScene.typeCombatSelection = typeCombat;
                return true;
            }
            // Enough AP outside a battle returns false with no message; too little AP shows
            // "manqueAP".
            return false;
        }
        MSG.aff("manqueAP");
        return false;
    }

    public void soustraireAP(int typeCombat){
        int AP_atk = VarG.difficultyAtk[VarG.difficultyLEVEL].parametres[typeCombat];

        AP -= AP_atk;
    }

	public int getFrame()
	{
		return 1;
	}
	



    public void verifVisibilité()
    {
    }
    
	
	
	
	/// <summary>
	/// Counts as devirtualised when the name is in devirtliste, the name is empty, or devirtR has
	/// started.
	/// </summary>
	public bool verif_Devirt()
    {
        bool result = false;
        for (int i = 0; i < VarG.devirtliste.Count; i++)
        {
            if (VarG.devirtliste[i] == nom)
            {
                result = true;
                break;
            }
        }
        if (result == false && nom == string.Empty)
        {
            result = true;
        }
        if (devirtR_Started == true)
        {
            result = true;
        }
        return result;
    }





















	
	//============================================================================================
	

	public bool tourActiveProche()
	{
		bool proche = false;
		foreach (Tour t in Tour.getListeToursActives())
		{
			if (id_UNIV_tourEntrable == t.ID_universel)
			{
				proche = true;
                break;
			}
		}
		return proche;
	}

    /// <summary>
    /// Sets both the logical objective and the AI target, then releases movement.
    /// </summary>
    public void setObjectif(LyokoElement b)
    {
        objectif = b;
        AI.target = b.gameObject.transform;
        startMove();
    }

    /// <summary>
    /// Movement stops only when an objective was set; with none, AI state is left alone.
    /// </summary>
    public void deleteObjectif()
    {
        if (objectif != null)
        {
            objectif = null;
            stopMove();
        }
    }

	
    public bool msgAffichable()
    {
        return false;
    }
	public bool isInVouteCeleste()
    {
		return false;
    }
	
	public bool isAfterLabyrinthe()
    {
        return false;
    }
	
	public bool isInCouloirs()
    {
		return false;
    }

	public bool isInCoeur()
    {
		return false;
    }

	public bool isInArena()
    {
		return false;
    }

	public bool isDevantTunnel()
	{
		return false;
	}
	
	public bool isInZoneForVehicle()
	{
		return false;
	}
	
	public bool isInZoneForChute()
	{
		return false;
	}

	public bool isInZoneForManta()
	{
		return false;
	}

	public bool testHitMur(Collider a)
    {
        return false;
    }

	public bool isInLabyrinthe(bool sansClef = false)
	{
		return false;
	}

    public bool isNextToInterface()
    {
        return false;
    }




    private void suiteHead(string a)
    {
        this.verifPosition();
    }

    

	private void sentAvancement()
	{
	}
    public void verifPosition(){
    }

}
