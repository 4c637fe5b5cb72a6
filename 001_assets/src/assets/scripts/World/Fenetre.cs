/*
 * Drives one in-game UI window: Init loads a content prefab from Resources, links it to an
 * ActionsF and registers the window in the static liste. Opening runs ouvrir, then
 * surbrillance_Ouverture, SomeCoroutineX (flicker), ouverturesuite (grow tweens) and
 * SomeCoroutine, which finally sets actionLink.etat to Etat.animzoom2. Closing runs fermer, then
 * suite, surbrillance_Fermeture, SomeCoroutineX again and suppression. Minimize and maximize
 * collapse or restore the height and track the window in listeFminimized, while reduireTaille and
 * agrandirTaille rescale everything through facteurReduction. Nearly every transition is gated by
 * actionLink.etat and by the concrete ActionsF subtype, and several branches reach into shared
 * ActionsF singletons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using System.Timers;
using DG.Tweening.Plugins.Options;
using UnityEngine.UI;

/// <summary>
/// Each window pairs a content prefab (content) with an ActionsF (actionLink); the action's etat is
/// the state machine that every public method checks before acting.
/// </summary>
public class Fenetre : MonoBehaviour{
    /// <summary>
    /// Display name from MSG.getWName, used as the title text, as the lookup key for
    /// Overvehicule.getByName, and compared with "coeur virtuel" to toggle deactivateFollowMAJ.
    /// </summary>
    [HideInInspector] public string nf; 
    /// <summary>
    /// Index of this window's GameObject in liste: Init stores the count before adding, so
    /// getByID(a) returns this window until razAll clears the list.
    /// </summary>
    public int a;
    /// <summary>
    /// Open and close clips are overwritten on the first successful ouvrir, chosen by action type.
    /// </summary>
    public AudioClip sonouvrir;
    public AudioClip sonfermer;
    public GameObject barreb;
    public GameObject barreh;
    public GameObject barreg;
    public GameObject barred;
    public GameObject ibg;
    public GameObject ibd;
    public GameObject ihg;
    public GameObject ihd;
    public GameObject chg;
    public GameObject chd;
    public GameObject cbg;
    public GameObject cbd;
    /// <summary>
    /// Title object whose Text is written by UpdateName and hidden by UpdateName(false).
    /// </summary>
    public GameObject txtf;
    /// <summary>
    /// Shadow panel, sized as the window plus facteurOmbreX/facteurOmbreY margins, all multiplied
    /// by facteurReduction.
    /// </summary>
    public GameObject ombreB;
    /// <summary>
    /// Flash overlay whose alpha SomeCoroutineX randomizes during both opening and closing.
    /// </summary>
    public GameObject surbrillance;
    /// <summary>
    /// Cover over the content at the start of ouverturesuite, faded out in SomeCoroutine.
    /// </summary>
    public GameObject surbrillanceInterne;
    public uint saveCRDx;
    public uint saveCRDy;
    /// <summary>
    /// Set by the first successful ouvrir so that the sound pair is picked only once.
    /// </summary>
    public bool initBase;
    /// <summary>
    /// When true, ouvrir refuses while ActionsF.connexionLyoko.etatConnexion is false, unless etat
    /// is 3.
    /// </summary>
    public bool needConnexionLyoko;
    /// <summary>
    /// When true, followMAJ does nothing; it is set in Init for ActionsConnexionCoeurVirtuel and
    /// toggled by the "coeur virtuel" name checks.
    /// </summary>
    public bool deactivateFollowMAJ;
    public bool isChangingSize = true;
    /// <summary>
    /// Unscaled full content width and height; every size target multiplies them by
    /// facteurReduction, e.g. 400x300 at 0.75 gives a 300x225 window.
    /// </summary>
    public float openLargeur;
    public float openHauteur;

    public FContentPrefab content;
    /// <summary>
    /// Holds the content Y-scale tween that SomeCoroutine waits on, then is reused for the cover
    /// fade.
    /// </summary>
    public Tween myTween;
    public ActionsF actionLink;
    /// <summary>
    /// Runtime type of actionLink, compared against singleton action types in suiteMinimisation and
    /// maximiser.
    /// </summary>
    public System.Type actionType;
    /// <summary>
    /// True while the window is collapsed to height 0 by suiteMinimisation.
    /// </summary>
    public bool minimized;
    /// <summary>
    /// True after suiteReductionTaille and false after suiteAgrandirTaille.
    /// </summary>
    public bool tailleReduite;
    /// <summary>
    /// Static registry of every window GameObject made by Init, in creation order; suppression does
    /// not remove entries, so a closed window keeps its index.
    /// </summary>
    public static List<GameObject> liste = new List<GameObject>();
    /// <summary>
    /// Windows added by ranger when minimized and removed by deranger or suppression.
    /// </summary>
    public static List<Fenetre> listeFminimized = new List<Fenetre>();
    /// <summary>
    /// Gates the rearranging branch of maximiser and the "agrandImpo" message in suiteMinimisation.
    /// </summary>
    public static bool rangementActif = true;
    /// <summary>
    /// Duration in seconds of the grow tweens in ouverturesuite.
    /// </summary>
    private static float openSpeed = 0.4f;
    
    public DragPanel dragP;
    /// <summary>
    /// Scale applied to all window, shadow and content sizes: 1 at full size, 0.75 when reduced,
    /// 0.55 for ActionsCarteVirtuelle.
    /// </summary>
    public float facteurReduction=1;

    /// <summary>
    /// Shadow margins: a 400x300 window gets a 410x340 shadow at factor 1 and 307.5x255 at 0.75;
    /// the position offsets place the shadow relative to the window.
    /// </summary>
    private int facteurOmbreX = 10;
    private int facteurOmbreY = 40;
    private int facteurPosOmbreX = 7;
    private int facteurPosOmbreY = -11;

    /// <summary>
    /// Window's own AudioSource, added to content.audioSources in Init so the mute loops cover it.
    /// </summary>
    public AudioSource audioSourceFenetre;

    /// <summary>
    /// Must run once on a new window before any other call. It builds content from the Resources
    /// path REFfcp and hands it to actionF_link.initialisation. Then it sizes the window, places it
    /// at crdX/crdY and adds it to liste. Sizes come from the prefab rect only when sizeX and sizeY
    /// are both 0, so sizeX=300, sizeY=0 gives a 300-wide window of height 0.
    /// </summary>
    public void Init(ActionsF actionF_link, string REFfcp="" , float crdX=0, float crdY=0, string Nfenetre="unnamed",  bool LYOKOCONNECTneed=false, int sizeX=0, int sizeY=0){
		try{
			// A failed load is only logged; content then keeps its previous value.
			GameObject fp = Instantiate(Resources.Load(REFfcp)) as GameObject;
			content = fp.GetComponent<FContentPrefab>();
            transform.DOScaleZ(1, 0.1f);
		}catch(System.Exception e){
			Debug.Log("prefab "+REFfcp+" non trouvé  "+e);
		}
        
        

        // The action is initialised with the content before it is stored as actionLink.
        actionF_link.initialisation(content);
        actionLink = actionF_link;
        actionType = actionLink.GetType();
        gameObject.name = "Fenetre_" + Nfenetre;
        nf = MSG.getWName(Nfenetre);
        // All windows share GameScene.fenetresContainer, whose sibling order sets which window
        // draws on top.
        transform.SetParent(GameScene.fenetresContainer.transform);
		content.initialiser(transform);

        //set sizeDelta
        if(sizeX==0 && sizeY==0){
            // Both sizes zero: take the full size from the content prefab's rect.
            openHauteur = content.GetComponent<RectTransform>().rect.height;
            openLargeur = content.GetComponent<RectTransform>().rect.width;
        }else{ //on gère les tailles custom si on en a

            // Custom sizes are used as given, even when only one of them is non-zero.
            openHauteur = sizeY;
            openLargeur = sizeX;
        }
        transform.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
        // The window starts collapsed to height 0; ouverturesuite later tweens the height up to
        // openHauteur*facteurReduction.
        transform.GetComponent<RectTransform>().sizeDelta = new Vector3(openLargeur*facteurReduction,0,1);

        transform.localPosition = new Vector3(crdX, crdY, 0);
        if(actionLink is ActionsConnexionCoeurVirtuel){
            deactivateFollowMAJ = true;
        }
        //fill list
        a = liste.Count;
        liste.Add(gameObject);

        //Spécial: cette propriété permet de renommer le titre de la fenêtre automatiquement
        if(actionLink is ActionsCarteScann){
            UpdateName(false);
        }else if(actionLink is ActionsCadenas){
            UpdateName(false);
        }else if(actionLink is ActionsXanaTerrestre){
            UpdateName(false);
        }else if(actionLink is ActionsTelephone){
            UpdateName(false);
        }else if(actionLink is ActionsEnergieStat){
            UpdateName(false);
        }else{
            UpdateName();
        }
        if(actionLink is ActionsCarteScann || actionLink is ActionsXanaTerrestre){
            // Both types are rotated 90 degrees in ouvrir, so the shadow x offset moves from 7 to
            // -8.
            facteurPosOmbreX=-8;
        }
        minimized = false;
        needConnexionLyoko = LYOKOCONNECTneed;
        if(actionLink is ActionsCarteVirtuelle){
            // Only ActionsCarteVirtuelle keeps OverCheck and EventTrigger enabled; every other
            // window has both components destroyed.
            gameObject.GetComponent<OverCheck>().enabled = true;
            gameObject.GetComponent<OverCheck>().isCarteV_borders = true; //parce que c'est une carte virtuelle
            gameObject.GetComponent<EventTrigger>().enabled = true;
        }else{ //sinon on vire les overcheck
            Destroy(gameObject.GetComponent<EventTrigger>());
            Destroy(gameObject.GetComponent<OverCheck>());
        }

        //audios management
        audioSourceFenetre = GetComponent<AudioSource>();
        // Adding the window's own source here lets one loop mute or unmute every sound tied to
        // this window.
        content.audioSources.Add(audioSourceFenetre);
        //mute all sounds
        foreach(AudioSource source in content.audioSources){
            source.mute = true;
        }
    }

    public static GameObject getByID(int id){
        // Plain list indexing, so an id outside liste, for example after razAll, throws
        // ArgumentOutOfRangeException.
        return liste[id];
    }
    /// <summary>
    /// Public entry point for followMAJ.
    /// </summary>
    public void MAJtaillefenetre(){
        followMAJ();
    }
    private void followMAJ(){
        if(!deactivateFollowMAJ){
            init_Ombres();
        }
    }
    public void bhg_btn01(){
        // Button toggle with manual=true, so the user-only refusals in maximiser and minimiser
        // apply.
        if(minimized){
            maximiser(true);
        }else{
            minimiser(true);
        }
    }
    public void bhg_btn02(){
        // Button toggle between reduced and full size, again with manual=true.
        if(tailleReduite){
            agrandirTaille(true);
        }else{
            reduireTaille(true);
        }
    }
    public static void razAll(){
        // Clears only the static lists; existing windows keep their stored a values, which no
        // longer match getByID.
        liste.Clear();
        listeFminimized.Clear();
    }
    public void UpdateName(bool NoRaz = true){
        // With NoRaz false the title is emptied and hidden, though the branches below still refill
        // its text while it stays hidden.
        if(!NoRaz){
            txtf.GetComponent<Text>().text = string.Empty;
            txtf.SetActive(false);
        }else{
            txtf.SetActive(true);
        }

        //exceptions
        if(actionLink is ActionsCarteVirtuelle && ActionsF.allActionsLoaded){
            if(ActionsF.carteVirtuelle.secteurAff != null){
                txtf.GetComponent<Text>().text = nf + " " + ActionsF.carteVirtuelle.secteurAff.getNomTraduit();
            }else{ //pas de secteur encore renseigné, pour ex au début de la partie
                txtf.GetComponent<Text>().text = nf ;
            }
        }else if(actionLink is ActionsComCarte){
            // ComCarte windows append the card's nom to the title.
            ActionsComCarte comCarte = (actionLink as ActionsComCarte);
            txtf.GetComponent<Text>().text = nf + " "+comCarte.nom;
        }else{
            // Concatenating with string.Empty turns a null nf into an empty title.
            txtf.GetComponent<Text>().text = string.Empty+nf;
        }
    }
    public void reduireTaille(bool manual=true){
        // Resizing needs a fully opened window (etat Etat.animzoom2) that is not already reduced;
        // anything else shows "redimensionneIndispo".
        if(actionLink is ActionsCarteScann && !tailleReduite && actionLink.etat == Etat.animzoom2){
                ActionsCarteScann cartescan = actionLink as ActionsCarteScann;
            if(cartescan.isTransitionCard){
                // A transition CarteScann window accepts only calls with manual false, such as the
                // one suiteReductionTaille makes for ActionsTransition.
                if(!manual){ //on autorise pendant le rangement auto
                    suiteReductionTaille();
                }else{ //on impose le rangement de toutes les fenêtres !
                    MSG.aff("redimensionneIndispo");
                }
            }else if(!minimized){
                suiteReductionTaille();
            }else{
                MSG.aff("redimensionneIndispo");
            }
        }else if(!minimized && !tailleReduite && actionLink.etat == Etat.animzoom2){ //si je ne suis pas déjà minimisé
            suiteReductionTaille();
        }else{
            MSG.aff("redimensionneIndispo");
        }
    }
    private void suiteReductionTaille(){
        // Example with a 400x300 window: factor 0.75 gives a 300x225 window and a 307.5x255
        // shadow, all tweened over 0.5 s with OutExpo.
        facteurReduction = 0.75f;
        if(actionLink is ActionsCarteVirtuelle){
            facteurReduction = 0.55f;
        }
        content.gameObject.transform.GetComponent<RectTransform>().transform.DOScale(facteurReduction, 0.5f).SetEase(Ease.OutExpo);
        ombreB.transform.GetComponent<RectTransform>().DOSizeDelta(
        new Vector2((openLargeur+(facteurOmbreX))*facteurReduction,(openHauteur+(facteurOmbreY))*facteurReduction),
        0.5f
        ).SetEase(Ease.OutExpo);
        // A minimized window keeps height 0 and only its width shrinks.
        if(!minimized){ //on uilise openHauteur pour un exécution rapide
            GetComponent<RectTransform>().DOSizeDelta(
            new Vector2(openLargeur*facteurReduction,openHauteur*facteurReduction),
            0.5f
            ).SetEase(Ease.OutExpo);
        }else{
            GetComponent<RectTransform>().DOSizeDelta(
            new Vector2(openLargeur*facteurReduction,0),
            0.5f
            ).SetEase(Ease.OutExpo);
        }
        tailleReduite = true;

        // Keeps the transition card's position and bar in step with the new factor, animated over
        // 0.5 s.
        fixCS_tailleAndReduc(false);

        //spécial actionsTransition
        if(actionLink is ActionsTransition){
            // ActionsTransition drags the transition card with it, using manual false so that
            // card's manual block does not apply.
            ActionsF.carteScannTrans.reduireTaille(false);
        }
    }
    public void agrandirTaille(bool manual=true){
        // Mirror of reduireTaille: requires Etat.animzoom2 and an already reduced window, with the
        // same CarteScann rules.
        if(actionLink is ActionsCarteScann && tailleReduite && actionLink.etat == Etat.animzoom2){
                ActionsCarteScann cartescan = actionLink as ActionsCarteScann;
            if(cartescan.isTransitionCard){
                if(!manual){ //on autorise pendant le rangement auto
                    suiteAgrandirTaille();
                }else{ //on impose le rangement de toutes les fenêtres !
                    MSG.aff("redimensionneIndispo");
                }
            }else if(!minimized){
                suiteAgrandirTaille();
            }else{
                MSG.aff("redimensionneIndispo");
            }
        }else if(!minimized && tailleReduite && actionLink.etat == Etat.animzoom2){ //si je ne suis pas déjà minimisé
            suiteAgrandirTaille();
        }else{
            MSG.aff("redimensionneIndispo");
        }
    }
    private void suiteAgrandirTaille(){
        // Factor 1 restores the full openLargeur/openHauteur sizes and the unscaled content.
        facteurReduction = 1f;
		content.gameObject.transform.GetComponent<RectTransform>().transform.DOScale(facteurReduction, 0.5f)
        .SetEase(Ease.OutExpo);
        ombreB.transform.GetComponent<RectTransform>().DOSizeDelta(
        new Vector2((openLargeur+(facteurOmbreX))*facteurReduction,(openHauteur+(facteurOmbreY))*facteurReduction),
        0.5f
        ).SetEase(Ease.OutExpo);
        if(!minimized){
            GetComponent<RectTransform>().DOSizeDelta(
            new Vector2(openLargeur*facteurReduction,openHauteur*facteurReduction),
            0.5f
            ).SetEase(Ease.OutExpo);
        }else{
            GetComponent<RectTransform>().DOSizeDelta(
            new Vector2(openLargeur*facteurReduction,0),
            0.5f
            ).SetEase(Ease.OutExpo);
        }
        tailleReduite = false;

        fixCS_tailleAndReduc(false);

        //spécial actionsTransition
        if(actionLink is ActionsTransition){
            ActionsF.carteScannTrans.agrandirTaille(false);
        }
    }
    public void minimiser(bool manual=true){
        Debug.Log("tentative de minimisation de la fenetre" + nf);
		// Only an open action can be minimized; the listed types are refused with "reducImpo".
		if (actionLink.isOpen()) {

			// CarteScann windows can be minimized only by non-manual callers; ComCarte is refused
			// only while ActionsComCarte.lockGlobal is set.
			if (actionLink is ActionsCarteScann && manual) { //lorsque c'est du manual, on interdit la réduction
				MSG.aff("reducImpo");
            }else if (actionLink is ActionsComCarte && ActionsComCarte.lockGlobal) {
				 MSG.aff("reducImpo");
			}else if (actionLink is ActionsXanaCode) {
				 MSG.aff("reducImpo");
			}else if(actionLink is ActionsCadenas){
				 MSG.aff("reducImpo");
			}else{
                //mute all sounds
                foreach(AudioSource source in content.audioSources){
                    source.mute = true;
                }
                suiteMinimisation();
			}
		}   
    }
    /// <summary>
    /// Only acts for transition CarteScann and ActionsXanaTerrestre windows. The transition card is
    /// moved to a position scaled by facteurReduction: x 412 when minimized, 500 otherwise, y -124.
    /// A reduced, non-minimized window gives (375, -93). With direct, the tween duration is 0.
    /// </summary>
    public void fixCS_tailleAndReduc(bool direct=false){
        //spécial actionsCarteScann
        if(actionLink is ActionsCarteScann){
            ActionsCarteScann CS = actionLink as ActionsCarteScann;
            if(CS.isTransitionCard){
                float speed = 0.5f;
                if(direct){speed = 0;}
                if(minimized){
                    ActionsF.carteScannTrans.fGameObject.transform.DOLocalMove(new Vector3(412*facteurReduction,-124*facteurReduction,0),speed).SetEase(Ease.OutExpo);
                }else{
                    ActionsF.carteScannTrans.fGameObject.transform.DOLocalMove(new Vector3(500*facteurReduction,-124*facteurReduction,0),speed).SetEase(Ease.OutExpo);
                }
                if(tailleReduite){
                    // Reduced windows squash the card's bar to 0.65 of its Y scale; full size
                    // restores 1.
                    ActionsF.carteScannTrans.graph.sbbarre.transform.DOScaleY(0.65f,speed).SetEase(Ease.OutExpo);
                }else{
                    ActionsF.carteScannTrans.graph.sbbarre.transform.DOScaleY(1f,speed).SetEase(Ease.OutExpo);
                }
            }
        }

        //spécial actionXanaTerr
        if(actionLink is ActionsXanaTerrestre){
            // This branch always animates over 0.5 s, whatever direct is.
            float speed = 0.5f;
            if(tailleReduite){
                ActionsF.xanaTerrestre.graph.sbbarre.transform.DOScaleY(0.65f,speed).SetEase(Ease.OutExpo);
            }else{
                ActionsF.xanaTerrestre.graph.sbbarre.transform.DOScaleY(1f,speed).SetEase(Ease.OutExpo);
            }
        }
    }
    public void suiteMinimisation(){
        // Runs only on a fully opened window that is not yet minimized, so ranger adds it to
        // listeFminimized at most once per minimization.
        if(actionLink.etat == Etat.animzoom2 && !minimized){
            minimized = true;
            GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
            GetComponent<RectTransform>().sizeDelta = new Vector3(openLargeur*facteurReduction,0,1);
            // Raising the window by half its scaled height (112.5 for 300 at 0.75) is undone by
            // maximiser's matching move, as long as facteurReduction is unchanged in between.
            GetComponent<RectTransform>().localPosition = new Vector3(GetComponent<RectTransform>().localPosition.x,
            GetComponent<RectTransform>().localPosition.y + ((openHauteur*facteurReduction)/2),1);
            ombreB.transform.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
            // The shadow shrinks to a strip of facteurOmbreY*facteurReduction in height, e.g.
            // 410x40 at factor 1.
            ombreB.transform.GetComponent<RectTransform>().sizeDelta = new Vector3((openLargeur+(facteurOmbreX))*facteurReduction,(facteurOmbreY)*facteurReduction,1); //-70 définitif
            ombreB.transform.GetComponent<RectTransform>().localPosition = new Vector3(facteurPosOmbreX,facteurPosOmbreY,1);
            //spécial actionsCarteScann
            fixCS_tailleAndReduc(true);

            // Hides the content, then ranger plays the sound, shows the title and registers the
            // window in listeFminimized.
            content.RendreInvisible();
            ranger();

            //spécial actionsTransition
            if(actionLink is ActionsTransition){
                ActionsF.carteScannTrans.hideComplete();
            }

            //spécial actionCom
            if(actionLink is ActionsComCarte){
                ActionsComCarte comCarte = actionLink as ActionsComCarte;
                comCarte.graph.annexe.gameObject.SetActive(false);
                // While the ComCarte windows are locked together, minimizing one disables the
                // graph of every card in ordreCartesLOCK.
                if(ActionsComCarte.lockGlobal){
                    foreach(ActionsComCarte carte in ActionsComCarte.ordreCartesLOCK){carte.graph.enabled = false;}//on peut plus appuyer sur les cartes
                }
            }else if(actionLink is ActionsTelephone){
                //on teste si le téléphone sonne ou tonalité
                ActionsF.telephone.reduireAgrandir_checkSound();
            }
            // Shows "agrandImpo" when a locked ComCarte is minimized while rangementActif is on.
            if(rangementActif && actionType != ActionsF.carteScannTrans.GetType() && actionType != ActionsF.xanaTerrestre.GetType() && actionLink is ActionsComCarte && ActionsComCarte.lockGlobal){
                MSG.aff("agrandImpo");
            }
        }
    }
    
    public void maximiser(bool manual=true){
        //mute all sounds
        foreach(AudioSource source in content.audioSources){
            source.mute = false;
        }
        Debug.Log("tentative d'agrandissement de la fenetre" + nf);
		// Restores only a fully opened, minimized window; CarteScann windows refuse manual
		// restores.
		if (actionLink.etat == Etat.animzoom2 && minimized) {
			if (actionLink is ActionsCarteScann && manual) { //lorsque c'est du manual, on interdit l'agrandissement
				 MSG.aff("agrandImpo");
			} else {
                minimized = false;
                GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
                // Restores the scaled height and moves the window down by the same half height
                // suiteMinimisation moved it up.
                GetComponent<RectTransform>().sizeDelta = new Vector3(openLargeur*facteurReduction,openHauteur*facteurReduction,1);
                GetComponent<RectTransform>().localPosition = new Vector3(GetComponent<RectTransform>().localPosition.x,
                GetComponent<RectTransform>().localPosition.y - ((openHauteur*facteurReduction)/2),1);
                ombreB.transform.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
                ombreB.transform.GetComponent<RectTransform>().sizeDelta = new Vector3((openLargeur+facteurOmbreX)*facteurReduction,(openHauteur+facteurOmbreY)*facteurReduction,1);
                ombreB.transform.GetComponent<RectTransform>().localPosition = new Vector3(facteurPosOmbreX,facteurPosOmbreY,1);

                //spécial actionsCarteScann
                fixCS_tailleAndReduc(true);

				// For types other than the transition card, cadenas and xanaTerrestre singletons,
				// and only with rangementActif, the window leaves listeFminimized via deranger, or
				// locked ComCarte windows are reorganised around mainFenetre instead. Otherwise it
				// stays in listeFminimized until suppression.
				if (rangementActif && actionType != ActionsF.carteScannTrans.GetType() && actionType != ActionsF.cadenas.GetType() && actionType != ActionsF.xanaTerrestre.GetType()) {
                    if(actionLink is ActionsComCarte && ActionsComCarte.lockGlobal){ //cas particulier ActionsComCarte
                        ActionsComCarte.organiserFenetres(ActionsComCarte.mainFenetre,false); //on réorganise le tout
                    }else{
					    deranger();
                    }
					suiteMaximisation();
				} else {
					suiteMaximisation();
				}
			}
        }
    }
    /// <summary>
    /// Shared final step of restoring: shows the content and runs type-specific reopening such as
    /// the ComCarte annexe animation and the transition card.
    /// </summary>
    private void suiteMaximisation(){
        Debug.Log("setActive");
        content.RendreVisible();

        init_Ombres();

        //spécial actionCom
        if(actionLink is ActionsComCarte){
            ActionsComCarte comCarte = actionLink as ActionsComCarte;
            comCarte.graph.annexe.gameObject.SetActive(true);
            comCarte.graph.annexe.anim.Play("annexeCarteOpen");
        }else if(actionLink is ActionsTelephone){
            //spécial actionsTelephone
            //on teste si le téléphone sonne ou tonalité
            ActionsF.telephone.reduireAgrandir_checkSound();
        }else if(actionLink is ActionsTransition){
            //spécial actionsTransition
            ActionsF.carteScannTrans.unhideComplete();
            // Re-displays the transition's current case through casevirt with false.
            ActionsF.transition.casevirt(ActionsF.transition.caseAffichee,false);
        }
    }

    /// <summary>
    /// Bookkeeping for a newly minimized window; called only from suiteMinimisation in this class.
    /// </summary>
    public void ranger(){ 
        if(this.actionLink is ActionsTransition){
            ActionsF.transition.graph.frontiere.SetActive(false);
        }
        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonSqueeze);
        UpdateName(true);
        listeFminimized.Add(this);
    }

    private void reductionBarre(){
        
    }
    private void reste(){
        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonSqueezeConfirm);
    }

    /// <summary>
    /// Scans every window in liste, e.g. three registered windows with one minimized return 1.
    /// </summary>
    public uint calculMinimized(){
        uint compteurMinimized = 0;
        foreach(GameObject fenetre in Fenetre.liste){
            if(fenetre.GetComponent<Fenetre>().minimized){compteurMinimized++;}
        }
        return compteurMinimized;
    }
    /// <summary>
    /// Reverse of ranger: plays the sound and drops the window from listeFminimized; removing a
    /// window that is absent has no effect.
    /// </summary>
    public void deranger(){
        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonSqueeze);
        listeFminimized.Remove(this);
    }
    private void augmentationBarre(){
        
        
    }
    /// <summary>
    /// Restores state without the size and position changes maximiser makes: clears minimized and
    /// runs suiteMaximisation.
    /// </summary>
    private void end(){
        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonSqueezeConfirm);
        UpdateName(true);
        minimized = false;
        suiteMaximisation();
    }
    public void replacerFenetresMinimized(){ //REPLACER FENETRES MINIMISEES
    }

    //BIG BOUTON GAUCHE HAUT 1  "rangement"
    public void bhd_btn02(){
        //si c'est une carte virtuelle ou une carte scanner ou un rvlp, on ne peut pas fermer de manière interractive sa fenêtre.
        if(actionLink is ActionsRvlp || actionLink is ActionsCarteScann || actionLink is ActionsReboot || actionLink is ActionsScannerIndiv || actionLink is ActionsXanaTerrestre){
            MSG.aff("fermetureIndispo");
        }else if(actionLink is ActionsOvervehicule){
            // The vehicle is looked up by this window's nf.
            Overvehicule vehicule = Overvehicule.getByName(nf);
            // A vehicle that cannot materialize just closes; a materialized one that is not
            // dematerializing is dematerialized instead of being closed; any other state is
            // refused.
            if(!vehicule.canMaterialize){
                fermer();
            }else if(vehicule.isMater() && !vehicule.dematerialisation_en_cours){
                vehicule.dematerialiser(false);
            }else{
                MSG.aff("fermetureIndispo");
            }
        }else if(actionLink is ActionsJournalJeremie && VarG.ModeMission){
            MSG.aff("fermetureIndispo");
        }else if(actionLink is ActionsInhibiteurs && ActionsF.inhibiteurs.etape >= 1){
            MSG.aff("fermetureIndispo");
        }else{ fermer(); }
    }
    //BIG BOUTON HAUT RESTAURER "alphaPriorité"
    public void bbd_btn01(){
		// One step later in the container's sibling order, so the window draws above the next
		// window.
		int index = transform.GetSiblingIndex();
		transform.SetSiblingIndex(index + 1);
    }
    //BIG BOUTON HAUT AGRANDIR "changepriorité"
    public void bbd_btn02(){
		// One step earlier, so it draws below the previous window.
		int index = transform.GetSiblingIndex();
		transform.SetSiblingIndex(index - 1);
        print("click");
    }
    public void pushFront(){
        if(actionLink is ActionsCadenas){ //cas particulier, on met tout le monde en dessous
            // UI siblings render in order, so last sibling means on top; the cadenas window only
            // moves itself.
            transform.SetAsLastSibling();
        }else{
            transform.SetAsLastSibling();
            // Any other window also brings the transfer bar forward while it is moving or has
            // moved, then the cadenas window whenever it is not closed, so both stay above it.
            if(BarreTransfert.isMoving || BarreTransfert.moved){
                BarreTransfert.graph.pushFront();
            }

            if(ActionsF.cadenas.etat != Etat.ferme){ //si on a pushé une fenetre, la fenêtre cadenas doit repasser devant !!
                ActionsF.cadenas.pushFront();
            }
        }
    }
    public void setSiblingTo(int index){
        transform.SetSiblingIndex(index);
    }
    //grande zone
    public void startDragging(){
        // Dragging always brings the window forward, even when minimized; the extra steps run only
        // for open windows.
        pushFront();
        if(!minimized){
            if(actionLink is ActionsTransition){ //pass first
                    int index = transform.GetSiblingIndex();
                    // The post-increment passes the index unchanged, so the transition card
                    // receives this window's own index, e.g. 5 when this window is at 5.
                    ActionsF.carteScannTrans.setSiblingTo(index++);
                    checkStopDrag(true);
            }else if(actionLink is ActionsComCarte && ActionsComCarte.lockGlobal){ //comme les cartes sont collées, on doit tout drag
                ActionsComCarte comCurrent = actionLink as ActionsComCarte;
                // Locked ComCarte windows move together; grabbing one that is not the main one
                // reorganises them around it.
                if(comCurrent.numero!=ActionsComCarte.mainFenetre){ //on met ici la fenetre de référence en view afin qu'elle soit au dessus de toutes les fenetres flottantes !!!
                    ActionsComCarte.organiserFenetres(comCurrent.numero,false);
                }
            }else{
                checkStopDrag(true); //ok
            }
        }
    }
    public void checkStopDrag(bool setON){
    }
    public void bougercartesAudio(){
    }
    //grande zone
    public void stopDragging(){
    }
    private void init_Ombres(){
    }


    //cette méthode permet de savooir si on a une fenetre précise (comme duplicata) dans les fenetres interdites
    public bool fenetresInterdites(int numF){
        return false;
    }
    //méthoddes principales qui amène l'ouverture d'une fenetre
    public void ouvrir(bool withErrorMessage=false){
        // Opening is refused while the connection is off and this window needs it, except when
        // etat is 3, i.e. during a close, so a closing window can be reopened.
        if(!ActionsF.connexionLyoko.etatConnexion && needConnexionLyoko && actionLink.etat!=3){
            if(withErrorMessage){
                MSG.aff2(MSG.getWord("indispo")+": "+MSG.getWord("connexionLyoko")+ " "+MSG.getWord("desactiv"));
            }
        }else{
            //unmute all sound
            foreach(AudioSource source in content.audioSources){
                source.mute = false;
            }

            //spécial carte transiiton
            if(actionLink is ActionsCarteScann){
                ActionsCarteScann csconcerne = actionLink as ActionsCarteScann;
                if(csconcerne.isTransitionCard){ //on bloque le dragging pour cette fenêtre, et on unhide la globalité fenetre
                    // The transition card and cadenas windows cannot be dragged once opened.
                    dragP.enabled = false;
                    fixCS_tailleAndReduc(true);
                }
            }
            if(actionLink is ActionsCadenas){
                dragP.enabled = false;
            }
            actionLink.onOpenCall();
            //hide
            content.ActiverPartiellement();

            //activate
            actionLink.fGameObject.SetActive(true);

            if(!fenetresInterdites(a)){
                
                if(actionLink is ActionsXanaCode){
                    // Integer Random.Range excludes its maximum: x runs from -200 to 199, and
                    // width from 300 to 499.
                    transform.localPosition = new Vector3(UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-200, 200), 0);
                    openLargeur = UnityEngine.Random.Range(300, 500);
                    openHauteur = UnityEngine.Random.Range(330, 500);
                    content.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(openLargeur, openHauteur);
                }
                if(actionLink is ActionsAnomalie){
                    transform.localPosition = new Vector3(UnityEngine.Random.Range(-300, 300), UnityEngine.Random.Range(-250, 250), 0);
                    openLargeur = UnityEngine.Random.Range(300, 400);
                    openHauteur = UnityEngine.Random.Range(230, 320);
                    content.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(openLargeur, openHauteur);
                }
                // Sounds are picked once; anomaly windows pair their own open clip with the CD
                // player close clip.
                if(!initBase){
                    if(actionLink is ActionsSuperscan){
                        sonouvrir = BanqueSonore.Instance.sonOuvertureSupers;
                        sonfermer = BanqueSonore.Instance.sonFermetureSupers;
                    }else if(actionLink is ActionsTelephone){
                        sonouvrir = BanqueSonore.Instance.sonOuverturePhone;
                        sonfermer = BanqueSonore.Instance.sonFermeturePhone;
                    }else if(actionLink is ActionsLecteurCD){
                        sonouvrir = BanqueSonore.Instance.sonOuvertureLecteurCD;
                        sonfermer = BanqueSonore.Instance.sonFermetureLecteurCD;
                    }else if(actionLink is ActionsAnomalie){
                        sonouvrir = BanqueSonore.Instance.sonOuvertureAnomalie;
                        sonfermer = BanqueSonore.Instance.sonFermetureLecteurCD;
                    }else{
                        sonouvrir = BanqueSonore.Instance.sonOuvertureFenetre;
                        sonfermer = BanqueSonore.Instance.sonFermetureFenetre;
                    }
                }
                
                
                initBase = true;

                // With no known width, the current sizeDelta is used as the full size.
                if(openLargeur==0){
                    openLargeur = GetComponent<RectTransform>().sizeDelta.x;
                    openHauteur = GetComponent<RectTransform>().sizeDelta.y;   
                }

                //****G repadding
                GetComponent<RectTransform>().sizeDelta = new Vector3(openLargeur*facteurReduction,0,1);
                ombreB.GetComponent<RectTransform>().sizeDelta = new Vector3((openLargeur+(facteurOmbreX))*facteurReduction,(openHauteur+facteurOmbreY)*facteurReduction,1);
            
                init_Ombres();
                ombreB.SetActive(false);
                // Etat 2 means opening in progress; SomeCoroutineX reads it later to choose
                // between finishing the open and deleting the window.
                actionLink.etat = 2;
                GameScene.etatmessage(a);
                pushFront();
                           
                //rotation des fenêtres carte scann
                if(actionLink is ActionsCarteScann){
                    // Scan-map and terrestrial XANA windows are shown rotated 90 degrees.
                    gameObject.transform.rotation = Quaternion.Euler(0f,0f,90f);
                }else if(actionLink is ActionsXanaTerrestre){ //RARETE
                    gameObject.transform.rotation = Quaternion.Euler(0f,0f,90f);
                    
                }

                audioSourceFenetre.PlayOneShot(sonouvrir);
                // Starts the visual sequence; everything after it runs through the flash
                // coroutine.
                surbrillance_Ouverture();
            } else {
                MSG.aff("progIndispo");
            }
            
        }
        
    }

    /// <summary>
    /// Flash on top, then the window unfolds from scale (0, 0.5): X reaches 1 in 0.3 s and Y in 0.7
    /// s.
    /// </summary>
    private void surbrillance_Ouverture(){
        surbrillance.transform.SetAsLastSibling();
        surbrillance.SetActive(true);
        //spécial actionsCarteScann
        if(actionLink is ActionsCarteScann){
            ActionsCarteScann CS = actionLink as ActionsCarteScann;
            if(CS.isTransitionCard){
                fixCS_tailleAndReduc(true);
            }
        }
        GetComponent<RectTransform>().transform.localScale = new Vector3(0, 0.5f, 1);
        GetComponent<RectTransform>().transform.DOScaleX(1, 0.3f).SetEase(Ease.InOutExpo);
        GetComponent<RectTransform>().transform.DOScaleY(1, 0.7f).SetEase(Ease.InOutExpo);
        StartCoroutine("SomeCoroutineX");
    }
    /// <summary>
    /// Shared by opening and closing: 8 counted flickers with random alpha between 0.1 and 1, each
    /// followed by a 0.06 s wait (about 0.48 s), and paused steps are not counted. Afterwards etat
    /// 2 continues the open, and any other value, such as 3 from fermer, deletes the window.
    /// </summary>
    public IEnumerator SomeCoroutineX(){
        
        for(int zz=0; zz <= 7;){
            if(!VarG.modePause){
                Color newColorSur = surbrillance.GetComponent<Image>().color;
                newColorSur.a = UnityEngine.Random.Range(0.1f, 1f);
                surbrillance.GetComponent<Image>().color = newColorSur;
                zz++;
            }
            
            yield return new WaitForSeconds(0.06f);
        }
        StopCoroutine("SomeCoroutineX");
        surbrillance.SetActive(false);
        if(actionLink.etat == 2){ //si l'utilisatuer n'a pas appuyé sur fermeture entre temps, on continue sur l'ouversture
            ouverturesuite();
        }else{
            suppression(false);
        }
        yield return null;
    }
    
    /// <summary>
    /// Content and shadow start with Y scale 0 behind a fully opaque cover; shadow goes first in
    /// sibling order (behind), content and cover last (in front).
    /// </summary>
    private void ouverturesuite(){
        surbrillanceInterne.SetActive(true);
        content.gameObject.transform.GetComponent<RectTransform>().transform.localScale = new Vector3(1*facteurReduction,0,1*facteurReduction);
        content.gameObject.transform.SetAsLastSibling();
        ombreB.transform.GetComponent<RectTransform>().transform.localScale = new Vector3(1*facteurReduction,0,1*facteurReduction);
        ombreB.transform.SetAsFirstSibling();
        surbrillanceInterne.transform.SetAsLastSibling();
        surbrillanceInterne.SetActive(true);
        surbrillanceInterne.GetComponent<Image>().DOFade(1, 0f);

        content.Activer();
        ombreB.SetActive(true);
        ombreB.transform.localPosition = new Vector2(facteurPosOmbreX, facteurPosOmbreY);
        // Shadow, window and content all grow over openSpeed; myTween keeps the content tween so
        // SomeCoroutine knows when growth ends.
        ombreB.transform.GetComponent<RectTransform>().DOSizeDelta(
        new Vector2((openLargeur+(facteurOmbreX))*facteurReduction,
        (openHauteur+(facteurOmbreY))*facteurReduction),
        openSpeed
        ).SetEase(Ease.InOutCirc);
        ombreB.transform.GetComponent<RectTransform>().DOScaleY(1*facteurReduction, openSpeed).SetEase(Ease.InOutCirc);
        GetComponent<RectTransform>().DOSizeDelta(
        new Vector2(openLargeur*facteurReduction,openHauteur*facteurReduction),
        openSpeed
        ).SetEase(Ease.InOutCirc);
        myTween = content.gameObject.transform.GetComponent<RectTransform>().transform.DOScaleY(1*facteurReduction, openSpeed).SetEase(Ease.InOutCirc);
        actionLink.onOpenStarted();
        StartCoroutine("SomeCoroutine");
    }
    /// <summary>
    /// Waits for the growth tween, calls onOpenFinished, fades the cover over 0.4 s and then marks
    /// the window fully open.
    /// </summary>
    public IEnumerator SomeCoroutine(){
        yield return myTween.WaitForCompletion();
        actionLink.onOpenFinished();
        myTween = surbrillanceInterne.GetComponent<Image>().DOFade(0, 0.4f);
        yield return myTween.WaitForCompletion();
        surbrillanceInterne.SetActive(false);
        if(nf=="coeur virtuel"){
            deactivateFollowMAJ = false;
        }
        // Only from here do reduireTaille, agrandirTaille, suiteMinimisation and maximiser act on
        // the window.
        actionLink.etat = Etat.animzoom2; //indique que la fenetre à bien finie de s'ouvrir
        StopCoroutine("SomeCoroutine");
    }

    //méthode de fermeture tous types
    public void fermer(){
        Debug.Log("tentative de fermeture de la fenetre" + nf);
        // Ignored when already closed or when a close is already running (etat 3).
        if(actionLink.etat != Etat.ferme && actionLink.etat != 3){ //c'est que la fenetre n'est pas actuellement en train de se fermer pr ex:
            actionLink.etat = 3; //pour mémo
            // Both branches reach suite; for minimized windows it runs before the "coeur virtuel"
            // flag is set, for others after it.
            if(minimized){ //cad minimized n'empêche pas la fermeture, c'est juste visuel
                suite();
            }
            if(nf=="coeur virtuel"){
                deactivateFollowMAJ = true;
            }
            if(!minimized){
                suite();
            }
        }
    }
    private void suite(){
        // Closing a locked ComCarte other than the main one reorganises the group around
        // mainFenetre.
        if(actionLink is ActionsComCarte && ActionsComCarte.lockGlobal){
            ActionsComCarte comCarte = actionLink as ActionsComCarte;
            if(comCarte.numero != ActionsComCarte.mainFenetre){
                ActionsComCarte.organiserFenetres(ActionsComCarte.mainFenetre,false); //on réorganise le tout
            }
        }
        //on ne joue pas le son de fermeture pour les cartes scan
        if(!(actionLink is ActionsCarteScann)){
            audioSourceFenetre.PlayOneShot(sonfermer);
        }
        actionLink.onCloseStarted();
        stopDragging();
        
        // Open windows collapse over 0.5 s; the flash starts when the content scale tween
        // completes. Minimized windows are already collapsed and flash at once.
        if(!minimized){
            GetComponent<RectTransform>().DOSizeDelta(
            new Vector2(openLargeur*facteurReduction,0),
            0.5f
            ).SetEase(Ease.InOutExpo);
            ombreB.transform.GetComponent<RectTransform>().DOSizeDelta(
            new Vector2((openLargeur+(facteurOmbreX))*facteurReduction,facteurOmbreY*facteurReduction),
            0.5f
            ).SetEase(Ease.InOutExpo);
            
            content.gameObject.transform.GetComponent<RectTransform>().transform.DOScaleY(0, 0.5f).
            OnComplete(surbrillance_Fermeture).SetEase(Ease.InOutExpo);
        }else{
            surbrillance_Fermeture();
        }
    }
    private void surbrillance_Fermeture(){
        surbrillance.transform.SetAsLastSibling();
        surbrillance.SetActive(true);
        // Coroutines cannot start on an inactive object, so in that case the flash is skipped and
        // the deletion is done here.
        if(gameObject.activeInHierarchy){
            StartCoroutine("SomeCoroutineX");
        }else{
            surbrillance.SetActive(false);
            // If ouvrir ran during the close, etat is 2 again and the deletion is skipped.
            if(actionLink.etat!=2){ //si l'utilisatuer n'a pas appuyé sur ouverture entre temps, on continue sur la fermeture
                suppression(false);
            }
        }
    }
    /// <summary>
    /// Final close step, reached from SomeCoroutineX or surbrillance_Fermeture; supprDirecte lets a
    /// caller skip suite, so onCloseStarted is called here instead.
    /// </summary>
    public void suppression(bool supprDirecte=false){
        //mute all sounds
        foreach(AudioSource source in content.audioSources){
            source.mute = true;
        }
        // The Etat.ferme check keeps a second call from running the close callbacks twice.
        if(actionLink.etat!= Etat.ferme){ //indique que la fenetre n'est pas déjà fermée, et donc ne pas la resupprimer dans le cas de la sorite du while
            if(supprDirecte){
                actionLink.onCloseStarted();
            }
            actionLink.onCloseFinished();

            content.Desactiver();
            //desactivate
            gameObject.SetActive(false);
            surbrillance.SetActive(true);
            if(actionLink is ActionsTelephone){
                ActionsF.telephone.arreteranims();
            }
            GameScene.etatmessage(a);
            replacerFenetresMinimized();
            if(nf=="coeur virtuel"){
                deactivateFollowMAJ = false;
            }
            minimized = false;
            // Clears minimized state and listeFminimized membership before marking the action
            // closed.
            listeFminimized.Remove(this);
            actionLink.etat = Etat.ferme;
        }
    }
}
