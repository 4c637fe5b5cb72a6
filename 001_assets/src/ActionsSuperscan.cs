/*
 * Runs the superscan window. It picks a tower, plays a search phase with random scrolling digits,
 * then shows the tower's real world number, sector and coordinates, animates the 3D tower and
 * keeps a health gauge and info text up to date. afficherTour and afficherTourCamp set
 * IDUniv_tour_aff and then either open the window or call switcherTour. While
 * graph.recherche_en_cours is true, the fast timer drives changerchiffres. scannFin, called when
 * the digit animation ends, either confirms the tower or closes the window, and after that
 * majInfosTimer drives MAJ_info. While auto-superscan is on it holds energy through
 * energieProfile, and the alert methods replay the tower animations when a tower changes hands.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsSuperscan : ActionsF {

    #region definition

    //-----------------------------------acces elements

    public FSuperscanPrefab graph;//reference
    /// <summary>
    /// Created in initialisation with 0. autoSuperscanner sends it the maintenance cost when auto
    /// mode is switched on and gives the energy back when it is switched off.
    /// </summary>
    public EnergieNeeder energieProfile;//référence pour les apports énergétiques des programmes xana et anomalies
    /// <summary>
    /// Set to true only in scannFin. The take-control animations and alertedesactivation do nothing
    /// until it is true.
    /// </summary>
    private bool animEnded;//anim activation de la tour prete
    /// <summary>
    /// Ticked in updateTimersFast. Each time it reaches its interval, changerchiffres redraws the
    /// random digits.
    /// </summary>
    private MainTimer chiffretour = new MainTimer(10);//interval pour l'animation des chiffres (anim sans rien dérrière le décors)
    /// <summary>
    /// Started by terminer_animchiffres once a tower has been found, and stopped on close and on a
    /// switch. Each time it reaches its interval, MAJ_info runs.
    /// </summary>
    public MainTimer majInfosTimer = new MainTimer(3);//interval pour le MAJ des infos
    //---------------------------------------

    public int IDUniv_tour_aff = -1;//ID final générée aléatoirement
    /// <summary>
    /// Zero-padded text forms of cc_d and cc_dd, joined as "dddd-dddd" in the coordinates field.
    /// </summary>
    private string cc_dS = string.Empty, cc_ddS = string.Empty;//DS DDS : chiffres des coordonnés secteurs
    private int cc_atour, cc_d, cc_dd;//valeur

    public bool autoSuperscann = true;//pour savoir si la fonction auto superscan est activée ou non

    /// <summary>
    /// While true, each fast tick copies the gauge fill into the percentage text.
    /// remplissageImmediatHP sets it, and end and onCloseFinished clear it.
    /// </summary>
    private bool fastUpdateHPtext = false;//permet de mettre directement la valeur actuelle du climatisateur

    /// <summary>
    /// RAZinfoTour parks the text 40 units above this point, hiding it slides it 30 units below,
    /// and MAJ_info moves it back to this y.
    /// </summary>
    private Vector3 posInfoTour;//position du texte d'info originelle, permet de la remettre à sa place
    //-----------------------------------------------fin valeurs

    //-----------------------------------------------------------Fonctions de bases
    public ActionsSuperscan(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0)
        : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {
    }

    //initialisation de la fenêtre : on associe le script à la fenêtre.
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FSuperscanPrefab>();
        energieProfile = new EnergieNeeder("autosps.", 0);
        // The 3D tower is looked up by scene object name, so an object named TourSuperscan must
        // exist when the window is initialised.
        graph.Tour3D = GameObject.Find("TourSuperscan").GetComponent<TourSuperscan>();
        // Captured here before any call to RAZinfoTour or desaff, because both place the text
        // relative to this position.
        posInfoTour = graph.infoTourTXT.transform.localPosition;

    }

    /// <summary>
    /// Puts every field back to its placeholder value and clears the info text, then starts the
    /// digit search. With auto mode on and a tower activated by xana, afficherTourCamp chooses that
    /// tower.
    /// </summary>
    public override void onOpenStarted()
    {
        graph.anim.Play("superscanIdleVide");
        graph.territoire_monde.text = "0:00:";
        graph.etatTour.fillAmount = 0;
        graph.etatTourCadre.fillAmount = 0;
        graph.tauxHP.text = string.Empty;
        graph.numeroMONDE.text = "000";
        graph.coordonnees.text = "0000-0000";
        graph.xanasigle.Effacer();
        RAZinfoTour();

        //utilisation de la gameprocedure pour centraliser
        GameScene.gProcedures.superscan.initialiser();
        rechercheChiffresStart();
        if (autoSuperscann && Tour.isThereActive("xana"))
            superscan.afficherTourCamp("xana");



    }
    /// <summary>
    /// With a tower chosen, the search animation restarts from frame 0 and the gauges fade in to
    /// 0.45 alpha. Otherwise animVoid records that nothing is on display, so desaff later skips the
    /// fade-out.
    /// </summary>
    public override void onOpenFinished()
    {
        if (IDUniv_tour_aff != -1)
        {
            graph.animVoid = false;
            Debug.Log("SUPERSCAN_chercheTOUR");
            graph.anim.Play("superscanChercheTour", -1, 0f);
            graph.tauxHP.DOFade(1, 1);
            graph.etatTour.DOFade(0.45f, 0);
            graph.etatTourCadre.DOFade(0.45f, 0);
        }
        else
            graph.animVoid = true;
    }

    public override void updateTimersFast()
    {
        if (etat != Etat.ferme)
        {

            if (fastUpdateHPtext)
            {
                // Reads the gauge through the shared ActionsF.superscan instance. The percentage
                // is floored, so a fill of 0.876 shows "87%".
                graph.tauxHP.text = Mathf.FloorToInt(ActionsF.superscan.graph.etatTour.fillAmount * 100) + "%";
            }
            if (chiffretour.incrementReach())
                changerchiffres();
        }

    }

    public override void updateTimers()
    {
        if (etat != Etat.ferme)
        {

            // On each info interval the info text and gauge are refreshed and the xana sign plays
            // its size animation.
            if (majInfosTimer.incrementReach())
            {

                MAJ_info();
                graph.xanasigle.SizeAnm();
            }

        }
    }

    /// <summary>
    /// Stops both timers before desaff so that no digit or info update runs during the closing
    /// animation.
    /// </summary>
    public override void onCloseStarted()
    {
        majInfosTimer.Stop();
        graph.xanasigle.Effacer();
        chiffretour.Stop();
        graph.recherche_en_cours = false;
        desaff();



    }

    //on lance l'animation de retour et on cache la tour en 3D
    void desaff()
    {
        // The fade-out runs only when a tower is displayed and no search is in progress. The fades
        // take 0.5 s, and the info text slides 30 units down and is then reset by RAZinfoTour. In
        // every other case endSwitch runs at once.
        if (!graph.animVoid && !graph.recherche_en_cours)
        {
            graph.etatTour.DOFade(0, 0.5f);
            graph.etatTourCadre.DOFade(0, 0.5f);
            graph.tauxHP.DOFade(0, 0.5f);
            graph.infoTourTXT.DOFade(0, 0.5f);
            graph.infoTourTXT.transform.DOLocalMoveY(posInfoTour.y - 30, 0.5f).OnComplete(RAZinfoTour);
            graph.anim.CrossFade("superscanFinish",0.1f);
        }
        else
            endSwitch();
    }

    /// <summary>
    /// Resets the 3D tower, the timers and the shared procedure, and sets the ID back to -1 so that
    /// the next opening starts without a tower.
    /// </summary>
    public override void onCloseFinished()
    {

        graph.Tour3D.Raz();
        fastUpdateHPtext = false;
        majInfosTimer.Stop();
        chiffretour.Stop();
        GameScene.gProcedures.superscan.terminer();
        IDUniv_tour_aff = -1;
    }



    #endregion

    #region functions
    /// <summary>
    /// Only a change of state does anything. Turning it on needs askForEnergie to pass and then
    /// sends the maintenance cost; turning it off returns the energy. Asking for the state already
    /// in force shows testDejaCommencer, and sansMessage suppresses every message.
    /// </summary>
    public void autoSuperscanner(bool activer = false, bool sansMessage = false)
    {
        if (activer && !autoSuperscann)
        {
            if (askForEnergie())
            {
                Camps.jeremie.energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.autoSuperscann.maintien);
                if (!sansMessage)
                    MSG.aff2("auto" + MSG.getWord("sp") + " on");

                autoSuperscann = true;
            }
            else
            {
                if (!sansMessage)
                    MSG.aff("pasAssezEnergie");
            }

        }
        else if (!activer && autoSuperscann)
        {

            // Gives back the energy held by the auto-superscan profile.
            energieProfile.rendreEnergie(true, true);
            if (!sansMessage)
                MSG.aff2("auto" + MSG.getWord("sp") + " off");
            autoSuperscann = false;
        }
        else if (!sansMessage)
            MSG.aff2("testDejaCommencer");


    }

    /// <summary>
    /// Shows the first tower in the active list that is activated by xana. The break stops the loop
    /// at that first match.
    /// </summary>
    public void autoSuperscanOnConnect()
    {
        if (autoSuperscann && Tour.isThereActive("xana"))
        {
            foreach (Tour tourloop in Tour.getListeToursActives())
            {
                if (tourloop.isActivatedBy("xana"))
                {
                    ActionsF.superscan.afficherTour(tourloop.ID_universel);
                    break;
                }
            }

        }
    }

    public override bool askForEnergie()
    {
        return Camps.jeremie.energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.autoSuperscann.maintien);
    }

    /// <summary>
    /// With idTour -1 the current IDUniv_tour_aff is kept. A tower reported unavailable gives -1. A
    /// sector type of 4 or more needs carthageAccess, otherwise an anomaly runs and the ID becomes
    /// -1. A closed window is then opened, and an open one switches to the ID.
    /// </summary>
    public void afficherTour(int idTour = -1)
    {
        if (idTour != -1)
        {
            if (!Tour.getByID(idTour).getIndispo())
            {
                if (Tour.getByID(idTour).type_secteur >= 4)
                {
                    if (GameScene.gProcedures.carthageAccess.etat)
                    {
                        IDUniv_tour_aff = idTour;
                    }
                    else
                    {
                        ActionsAnomalie.executionMultiple("tourSuperScannImpo_noConnect_Carthage");

                        IDUniv_tour_aff = -1;
                    }
                }
                else
                    IDUniv_tour_aff = idTour;
            }
            else
            {
                IDUniv_tour_aff = -1;
            }
        }
        if (etat == Etat.ferme)
        {
            Debug.Log("execution");
            execution(true);

        }
        else
        {

            switcherTour(IDUniv_tour_aff);
        }
    }


    /// <summary>
    /// Clears the displayed values, fades out the gauges and info text, and stores the new ID.
    /// recherche_en_cours is set only after desaff, because desaff reads it to choose between the
    /// fade-out and an immediate endSwitch.
    /// </summary>
    public void switcherTour(int idTour)
    {
        Debug.Log("tentative de switch vers tour " + idTour);
        majInfosTimer.Stop();
        graph.territoire_monde.text = "0:00:";
        graph.numeroMONDE.text = "000";
        graph.coordonnees.text = "0000-0000";
        graph.xanasigle.Effacer();
        graph.etatTour.DOFade(0, 0.5f);
        graph.etatTourCadre.DOFade(0, 0.5f);
        graph.tauxHP.DOFade(0, 0.5f);
        graph.infoTourTXT.DOFade(0, 1f);
        graph.infoTourTXT.transform.DOLocalMoveY(posInfoTour.y - 30, 1f).OnComplete(RAZinfoTour);

        IDUniv_tour_aff = idTour;
        desaff();
        graph.recherche_en_cours = true;
    }

    /// <summary>
    /// Always resets the 3D tower. When a search is pending, it restarts the search animation from
    /// frame 0 and the scrolling digits.
    /// </summary>
    public void endSwitch()
    {
        graph.Tour3D.Raz();
        if (graph.recherche_en_cours) //appelé par le script pour que les tours recherche l'autre truc
        {
            graph.anim.Play("superscanChercheTour", -1, 0f);
            rechercheChiffresStart();
        }
    }

    /// <summary>
    /// Picks the active tower of the given camp. Only sector type exactly 4 needs carthageAccess;
    /// without an active tower the ID becomes -1. afficherTour then opens or switches.
    /// </summary>
    public void afficherTourCamp(string camp = "")
    {
        graph.Tour3D.Raz();
        if (Tour.isThereActive(camp))
        {
            if (Tour.getByID(Tour.returnActive(camp)).type_secteur == 4)
            {
                if (GameScene.gProcedures.carthageAccess.etat)
                {
                    IDUniv_tour_aff = Tour.returnActive(camp);
                }
                else
                {
                    ActionsAnomalie.executionMultiple("tourSuperScannImpo_noConnect_Carthage");

                    IDUniv_tour_aff = -1;
                }

            }
            else
                IDUniv_tour_aff = Tour.returnActive(camp);
        }
        else
            IDUniv_tour_aff = -1;

        afficherTour(IDUniv_tour_aff);

    }

    //-------------------------------------------------------------------Fonctions principales
    public void scannFin() //appelé a la fin de l'anim des chiffres
    {


        //c'est soit lancement systeme auto soit apparition  : scann secret.
        for (int i = 0; i < Tour.liste.Count; i++)
        {

            // Walks the tower indices until one matches the chosen ID, for example ID 3 gives
            // confirmer(3) on the fourth pass. With ID -1 the first pass closes the window.
            // animEnded is set after the loop in every case.
            if (i == IDUniv_tour_aff && IDUniv_tour_aff != -1)
            {
                confirmer(i);
                break;
            }
            else if (IDUniv_tour_aff == -1 || i == Tour.liste.Count)
            {
                Debug.Log("superscan: aucune tour repérée");IDUniv_tour_aff = -1;
                graph.recherche_en_cours = false;
                terminer_animchiffres();
                fermer();

                break;
            }
        }
        animEnded = true;
    }

    /// <summary>
    /// Opens the virtual map and locates the tower from its territory name and "tour" plus sector
    /// index + 1, so ID_de_secteur 0 becomes "tour1". pushFront then brings the map to the front.
    /// </summary>
    public void localiserTour()
    {
        if (IDUniv_tour_aff != -1)
        {          

            Tour theTour = Tour.getByID(IDUniv_tour_aff);
            ActionsF.carteVirtuelle.execution(false);
            ActionsF.carteVirtuelle.locstart(CRDManager.c(new object[] { Territoire.getByID(theTour.type_secteur).Nom, "tour" + (theTour.ID_de_secteur + 1) }), false);
            ActionsF.carteVirtuelle.pushFront();

        }
    }

    /// <summary>
    /// terminer_animchiffres replaces the random digits with the real values. The 3D tower takes
    /// the dominant camp's colour and plays its activation, and the gauges restart at 0 so that
    /// MAJ_info fills them up step by step. The xana sign shows only when the activation is "xana".
    /// </summary>
    public void confirmer(int idTour)
    {

        graph.animVoid = false;
        terminer_animchiffres();
        graph.recherche_en_cours = false;
        graph.Tour3D.contourCligne();
        // Re-stores the ID in case it changed while the digits were scrolling.
        IDUniv_tour_aff = idTour;//on le met a jour au cas ou ca a changé depuis la ronde des chiffres
        graph.Tour3D.setUpcomingColor(getCampDominant().towerColorSuperscan);
        graph.Tour3D.animActivation();
        graph.etatTourCadre.fillAmount = 0;
        graph.etatTour.fillAmount = 0;
        graph.tauxHP.text = string.Empty;
        graph.etatTour.DOFade(0.45f, 0);
        graph.etatTourCadre.DOFade(0.45f, 0);
        graph.tauxHP.DOFade(1, 1);
        //---------------------------------------------------------affichage texte
        if (Tour.getByID(IDUniv_tour_aff).activation == "xana")
            graph.xanasigle.Afficher();
        else
            graph.xanasigle.Effacer();


        Debug.Log("superscan: ID_de_secteur " + (IDUniv_tour_aff + 1) + "| ID Univ " + Tour.getByID(IDUniv_tour_aff).ID_de_secteur + "| Camp Dominant " + getCampDominant().nom);

    }


    public void rechercheChiffresStart()
    {
        graph.recherche_en_cours = true;
        chiffretour.Start();



    }

    public void changerchiffres()
    {
        if (graph.recherche_en_cours)
        {
            // The world number is drawn from 0 to 99 and each coordinate from 0 to 999.
            cc_atour = Random.Range(0, 100);
            cc_d = Random.Range(0, 1000);
            cc_dd = Random.Range(0, 1000);
            cc_dS = string.Empty + cc_d;
            cc_ddS = string.Empty + cc_dd;

            // The checks run in order and each overwrites the last, so every value ends up as four
            // digits: 7 gives "0007", 42 gives "0042" and 512 gives "0512".
            if (cc_d < 1000) cc_dS = "0" + cc_d;
            if (cc_d < 100) cc_dS = "00" + cc_d;
            if (cc_d < 10) cc_dS = "000" + cc_d;

            if (cc_dd < 1000) cc_ddS = "0" + cc_dd;
            if (cc_dd < 100) cc_ddS = "00" + cc_dd;
            if (cc_dd < 10) cc_ddS = "000" + cc_dd;

            graph.coordonnees.text = cc_dS + "-" + cc_ddS;

            // Pads to three digits, so 5 gives "005" and 57 gives "057".
            if (cc_atour < 10) graph.numeroMONDE.text = "00" + cc_atour;
            else if (cc_atour < 100) graph.numeroMONDE.text = "0" + cc_atour;
            else graph.numeroMONDE.text = string.Empty + cc_atour;
        }
    }

    /// <summary>
    /// Resolves the minor camp by the name stored in the displayed tower's energy profile, and
    /// getCampDominant below does the same for the dominant camp. Both need a valid
    /// IDUniv_tour_aff.
    /// </summary>
    public Camps getCampMineur()
    {
        return Camps.getByName(Tour.getByID(IDUniv_tour_aff).energieProfile.getCampMineur_name());
    }
    public Camps getCampDominant()
    {
        return Camps.getByName(Tour.getByID(IDUniv_tour_aff).energieProfile.getCampDominant_name());
    }


    //-----------------------------Terminer les animations sur les zero
    public void terminer_animchiffres()
    {
        // Stops the scrolling digits first, so that changerchiffres cannot overwrite the real
        // values written below.
        chiffretour.Stop();
        Debug.Log("terminer_animchiffres");
        if (IDUniv_tour_aff != -1)
        {
            int xdd = Mathf.FloorToInt(Tour.getByID(IDUniv_tour_aff).transform.localPosition.x);
            int ydd = Mathf.FloorToInt(Tour.getByID(IDUniv_tour_aff).transform.localPosition.y);
            string ds_ch1 = string.Empty;//chiffre des dizaines pour les coordonnés
            string ds_ch2 = string.Empty;
            string secteurspec = string.Empty;
            graph.numeroMONDE.text = string.Empty + Tour.getByID(IDUniv_tour_aff).Numero_de_Monde;

            // Pads the world number to three digits, so 7 gives "007" and 45 gives "045".
            if (Tour.getByID(IDUniv_tour_aff).Numero_de_Monde < 100) graph.numeroMONDE.text = "0" + Tour.getByID(IDUniv_tour_aff).Numero_de_Monde;
            if (Tour.getByID(IDUniv_tour_aff).Numero_de_Monde < 10) graph.numeroMONDE.text = "00" + Tour.getByID(IDUniv_tour_aff).Numero_de_Monde;

            ds_ch1 = string.Empty + xdd;
            ds_ch2 = string.Empty + ydd;

            // The tower's local x and y are floored and padded to four digits, so an x of 12.8
            // becomes 12 and shows as "0012".
            if (xdd < 1000) ds_ch1 = "0" + xdd;
            if (xdd < 100) ds_ch1 = "00" + xdd;
            if (xdd < 10) ds_ch1 = "000" + xdd;

            if (ydd < 1000) ds_ch2 = "0" + ydd;
            if (ydd < 100) ds_ch2 = "00" + ydd;
            if (ydd < 10) ds_ch2 = "000" + ydd;

            // The sector shows as type:index+1 with two digits, so type 2 with ID_de_secteur 4
            // gives "2:05:".
            if (Tour.getByID(IDUniv_tour_aff).ID_de_secteur + 1 < 10) secteurspec = "0";
            else secteurspec = string.Empty;

            graph.territoire_monde.text = Tour.getByID(IDUniv_tour_aff).type_secteur + ":" + secteurspec + (Tour.getByID(IDUniv_tour_aff).ID_de_secteur + 1) + ":";
            graph.coordonnees.text = ds_ch1 + "-" + ds_ch2;//Afficher en chiffre le secteur
            // The message says who activated the tower, with a separate wording for lyoko.
            if (Tour.getByID(IDUniv_tour_aff).activation != "lyoko")
                MSG.aff2(MSG.getWord("tourActivePar") + " " + Tour.getByID(IDUniv_tour_aff).activation + " " + MSG.getWord("localisee"));
            else
                MSG.aff2(MSG.getWord("tour") + " " + Tour.getByID(IDUniv_tour_aff).activation + " " + MSG.getWord("localisee"));
            // The guard stops a second call from restarting a timer that is already running.
            if (!majInfosTimer.IsRunning())
                majInfosTimer.Start();
                    
                

        }
        else
        {
            graph.coordonnees.text = "0000-0000";
            MSG.aff("pasTourReperee");
        }
    }

    //fonction d'anim sur le climatiseur

    public void alerteactivation()
    {
        // A closed window is opened. An open one replays the take-control animation on the tower
        // already displayed.
        if (etat == Etat.ferme)
        {
            
            ouvrir();
            
        }
        else
        {
            //si il est deja activé on met a jour l'image
            callAnimPriseControleON();


        }
    }

    //----------------- SYSTEME D'INFO SUR LA TOUR
    //pour afficher les infos
    public bool isRepairingDNA()
    {
        // Always false, so getPourcentage returns 0 and MAJ_info leaves out the DNA correction
        // lines.
        return false;
    }

    public string translateOnOff(bool actif)
    {
        if (actif)
            return "on";
        else
            return "off";
    }

    public bool isDecryptJournal()
    {
        // Always false, so MAJ_info leaves out the decryption lines.
        return false;
    }

    public int getPourcentage()
    {

        if (isRepairingDNA())
        {
            return (int)VarG.aelita.jaugematercodeRepair;
        }
        else if (isDecryptJournal())
        {
            return ActionsF.journalDecrypt.decryptageTaux;
        }
        else
            return 0;

    }


    /// <summary>
    /// Runs only when no search is in progress, the game is not paused, the window is in state
    /// animzoom2 and the text is active. It builds one line per known fact: the ID counted from 1,
    /// the controller when not lyoko, the nonzero xana, jeremie and hopper rates, limited access
    /// under xana, and the passage target.
    /// </summary>
    public void MAJ_info()
    {
        if (!graph.recherche_en_cours && !VarG.modePause && etat == Etat.animzoom2 && graph.infoTourTXT.IsActive())
        {
            if (IDUniv_tour_aff != -1)
            {
                string agg = MSG.getWord("idUniversel") + " : " + (Tour.getByID(IDUniv_tour_aff).ID_universel + 1);
                if (!Tour.getByID(IDUniv_tour_aff).isActivatedBy("lyoko"))
                    agg += "\ncontrole : " + Tour.getByID(IDUniv_tour_aff).activation;
                if (Tour.getByID(IDUniv_tour_aff).energieProfile.getTauxByName("xana") > 0)
                    agg += "\nxana : " + Tour.getByID(IDUniv_tour_aff).energieProfile.getTauxByName("xana");
                if (Tour.getByID(IDUniv_tour_aff).energieProfile.getTauxByName("jeremie") > 0)
                    agg += " \njeremie : " + Tour.getByID(IDUniv_tour_aff).energieProfile.getTauxByName("jeremie");
                if (Tour.getByID(IDUniv_tour_aff).energieProfile.getTauxByName("hopper") > 0)
                    agg += " \nhopper : " + Tour.getByID(IDUniv_tour_aff).energieProfile.getTauxByName("hopper");

                if (isRepairingDNA())
                    agg += " \n" + MSG.getWord("correctionADN") + " : " + translateOnOff(true) + "\nprogression : " + getPourcentage().ToString();
                if (isDecryptJournal())
                    agg += "\ndecryptage : " + translateOnOff(true) + "\nprogression : " + getPourcentage().ToString();
                if (Tour.getByID(IDUniv_tour_aff).isActivatedBy("xana"))
                    agg += "\n" + MSG.getWord("limitedAccess")+ " : " + translateOnOff(true);
                if (Tour.getByID(IDUniv_tour_aff).passage)
                    agg += "\n" + MSG.getWord("passage") + " : " + Territoire.getByID(Tour.getByID(IDUniv_tour_aff).getPassage().type_secteur).getNomTraduit() + " (" + Tour.getByID(IDUniv_tour_aff).getPassage().ID_de_secteur + ")";
                // An empty text means this is the first fill. The text is reset to its parked spot
                // above, then fades in over 1 s while sliding back to the saved position.
                if (graph.infoTourTXT.text == string.Empty)
                {
                    RAZinfoTour();
                    graph.infoTourTXT.DOFade(1, 1f);
                    graph.infoTourTXT.transform.DOLocalMoveY(posInfoTour.y, 1f);
                }
                graph.infoTourTXT.text = agg;


                // The gauge moves at most 0.01 per call towards hp/100. For example, a fill of
                // 0.50 with hp 47 becomes 0.49 on this call.
                float hpTour = Tour.getByID(IDUniv_tour_aff).hp / 100f;
                if (graph.etatTour.fillAmount > hpTour)
                    graph.etatTour.fillAmount = Mathf.Max(graph.etatTour.fillAmount - 0.01f, hpTour);
                if (graph.etatTour.fillAmount < hpTour)
                    graph.etatTour.fillAmount = Mathf.Min(graph.etatTour.fillAmount + 0.01f, hpTour);
                graph.etatTourCadre.fillAmount = graph.etatTour.fillAmount;
                graph.tauxHP.text = Mathf.FloorToInt(graph.etatTour.fillAmount * 100) + "%";

            }
            else
            {
                // With no tower the gauges are emptied, and the info text fades and slides down
                // only if it is already empty.
                graph.etatTourCadre.fillAmount = 0;
                graph.etatTour.fillAmount = 0;
                graph.tauxHP.text = string.Empty;
                if (graph.infoTourTXT.text == string.Empty)
                {

                    graph.infoTourTXT.DOFade(0, 1f);
                    graph.infoTourTXT.transform.DOLocalMoveY(posInfoTour.y - 30, 1f).OnComplete(RAZinfoTour);
                }
            }
        }

    }

    /// <summary>
    /// Makes the info text transparent at once, clears it and the percentage, and parks the text 40
    /// units above its saved position so that the next fade-in slides it down.
    /// </summary>
    public void RAZinfoTour()
    {
        graph.infoTourTXT.DOFade(0, 0f);
        graph.infoTourTXT.text = string.Empty;
        graph.tauxHP.text = string.Empty;
        graph.infoTourTXT.transform.localPosition = new Vector2(posInfoTour.x, posInfoTour.y + 40);
    }

    /// <summary>
    /// Tweens both fills to hp/100 over speed seconds, with the frame finishing 0.2 s earlier.
    /// fastUpdateHPtext keeps the percentage text in step until the end callback clears it.
    /// </summary>
    public void remplissageImmediatHP(float speed)
    {
        fastUpdateHPtext = true;
        graph.etatTourCadre.DOFillAmount(Tour.getByID(ActionsF.superscan.IDUniv_tour_aff).hp / 100f, speed - 0.2f);
        graph.etatTour.DOFillAmount(Tour.getByID(ActionsF.superscan.IDUniv_tour_aff).hp / 100f, speed).OnComplete(end);
    }
    void end()
    {
        fastUpdateHPtext = false;
    }

    public void callAnimPriseControleON()
    {
        // Needs the window visible, a tower chosen, no search in progress, blipPriseDeControle set
        // on the tower and animEnded. If the dominant camp differs from the activating camp the
        // dominant colour is shown, otherwise the minor camp's colour.
        if (isVisible() && IDUniv_tour_aff != -1 && !graph.recherche_en_cours && Tour.getByID(IDUniv_tour_aff).blipPriseDeControle && animEnded)
        {
            if (Tour.getByID(IDUniv_tour_aff).energieProfile.getCampDominant_name() != Tour.getByID(IDUniv_tour_aff).activation)
            {

                graph.Tour3D.setUpcomingColor(getCampDominant().towerColorSuperscan);

            }
            else
            {

                graph.Tour3D.setUpcomingColor(getCampMineur().towerColorSuperscan);
            }
            graph.Tour3D.animActivation();
        }
    }
    public void callAnimPriseControleOFF()
    {
        if (isVisible() && IDUniv_tour_aff != -1 && !graph.recherche_en_cours && Tour.getByID(IDUniv_tour_aff).blipPriseDeControle && animEnded)
        {
            // Shows the activating camp's colour and plays the deactivation animation, with the
            // same guards as callAnimPriseControleON.
            graph.Tour3D.setUpcomingColor(Camps.getByName(Tour.getByID(IDUniv_tour_aff).activation).towerColorSuperscan);
            graph.Tour3D.animDesactivation();
        }
    }

    public void callSonPriseControle()
    {
        if (IDUniv_tour_aff != -1 && Tour.getByID(IDUniv_tour_aff).blipPriseDeControle)
        {
            // The take-control sound plays only for a tower that has blipPriseDeControle set.
            audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonTour_priseDeControleAdverse);
        }
    }

    public void alertedesactivation(int IDtour_se_desactivant)
    {
        // Acts only when the tower being deactivated is the one on display and its activation
        // animation has finished.
        if (etat != Etat.ferme && IDUniv_tour_aff == IDtour_se_desactivant && !graph.recherche_en_cours && animEnded) // si il est en route ou deja allumé.
        {
            suiteX();
        }
    }
    /// <summary>
    /// Clears the xana sign, plays the deactivation in the activating camp's colour and plays the
    /// deactivation sound.
    /// </summary>
    public void suiteX()
    {
        graph.xanasigle.Effacer();
        graph.Tour3D.setUpcomingColor(Camps.getByName(Tour.getByID(IDUniv_tour_aff).activation).towerColorSuperscan);
        graph.Tour3D.animDesactivation();
        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonTourDesactivation);
    }

    #endregion
}
