/*
 * Runs the transfer window: it scans, virtualises and devirtualises the warriors held in the
 * scanners and shows their state. `initialisation` binds scene objects to the `FTransitionPrefab`
 * in `graph`, and the open and close hooks reset the display and start or end the transition and
 * virt procedures. The player picks a slot through `casevirt`, which lays out the window for that
 * slot and for the state of the warrior in it. The `setVirtCRD_*` methods store a destination in
 * `GameScene.gVirtData`, `virtualiser` starts the animation, and `endAnimVirt` reads that data to
 * create a guide for each name in `VarG.scannliste`. Devirtualisation runs through
 * `commencer_devirt`, `devirtWaitEndConfirm` and `terminer_devirt`, and `VarG.scannencours` blocks
 * slot selection while a scan is running.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using Radical.Helping;

public class ActionsTransition : ActionsF {
    public FTransitionPrefab graph;

    private int idInterval;

    /// <summary>
    /// Index of the selected slot in `graph.transfcases`, as set by `casevirt`. Slot 5 is sectors,
    /// 6 devirt, 7 chronovirt and 8 virt, matching the labels `updateCasesNoms` writes;
    /// `UpdateTextesCases` picks its text from this value.
    /// </summary>
    public int caseAffichee;
    public AudioSource channel = new AudioSource();
    /// <summary>
    /// Name of the warrior whose slot is selected. `casevirt` empties it first and sets it again
    /// only for warrior slots, so `updateFrontCharge` and `majEffacement` do nothing after a menu
    /// slot is chosen.
    /// </summary>
    public string nomLG_choisi = string.Empty;
    /// <summary>
    /// Sector currently drawn in the sector view. Null means none is shown yet, which makes
    /// `displaySector` play the start animation instead of the reverse "set" one.
    /// </summary>
    public Territoire sectorDisplayed;
    /// <summary>
    /// Set by `virtualiser` once the animation starts, so a second call is ignored until
    /// `terminer_virt` or `onCloseFinished` clears it.
    /// </summary>
    private bool virtInProgress;
    /// <summary>
    /// When true, the window closes itself after the virt or devirt sequences end, and
    /// `distantClosure` may close it as well.
    /// </summary>
    public bool autoCloseVirtDevirt;

    [HideInInspector] public GameObject transLG;
    /// <summary>
    /// Y offset of the shader's `_centralspot2` as read at initialisation. `majEffacement` adds it
    /// to every position it writes. Because it is static, every instance shares it and the last
    /// `initialisation` sets it.
    /// </summary>
    private static float baseDecalage;

    /// <summary>
    /// Passes window position, size and name straight to `ActionsF`; no state of this class is set
    /// here.
    /// </summary>
    public ActionsTransition(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY) {
    
    }

    //*******************************************************INITIALISATION********************************************************
    public override void initialisation(FContentPrefab fenetreGameObject) {
        // `GameObject.Find` only returns active objects, so the named objects below must be active
        // when this runs. The camera and `SeparatedSectorElements` are found first and only
        // deactivated afterwards for this reason.
        graph = fenetreGameObject.GetComponent<FTransitionPrefab>();
        graph.frontiereCarreauxSept.relatedAudioSource = audioSourceFenetre;

        graph.adnMix.Play("adnOff");
        graph.camera_LyokoMap = GameObject.Find("RTCam_LyokoMap");
        // Both components are enabled before the object is deactivated, so that a later
        // `SetActive(true)` in `casevirt` brings the map camera up already working.
        graph.camera_LyokoMap.GetComponent<Camera>().enabled = true;
        graph.camera_LyokoMap.GetComponent<H_camera>().enabled = true;
        graph.camera_LyokoMap.SetActive(false);

        graph.separatedSectorElements = GameObject.Find("SeparatedSectorElements");
        graph.sectorMeshFilter = GameObject.Find("3D_sectorMeshSeparated").GetComponent<MeshFilter>();

        transLG = GameObject.Find("transLG");
        sectorDisplayed = null;

        graph.separatedSectorElements.SetActive(false);
        // `choiceLG` must be initialised here because `casevirt` later calls `setCostume`,
        // `setMode` and the rotation on it.
        graph.choiceLG.CallInit();

        if (!graph.virtFond.GetComponent<Animator>().enabled) {
            graph.virtFond.GetComponent<Animator>().enabled = true;
        }

        // Stores the material's starting spot height so `majEffacement` can move the spot relative
        // to it rather than to zero.
        baseDecalage = transLG.GetComponent<TransLG>().LGModel.GetComponent<MeshRenderer>().material.GetVector("_centralspot2").y;
    }

    public override void onOpenCall() {
        // If the transfer bar has been moved, it is put back through `deplacementbarretransf` when
        // the window opens; `scann_start` does the same.
        if (BarreTransfert.moved) {
            BarreTransfert.deplacementbarretransf();
        }
    }

    public override void onOpenStarted() {

        // The shared scan card is reattached before `updateCasesNoms`, so the slot names are
        // current when the card opens.
        ActionsF.carteScannTrans.setTheParent();

        graph.choiceLG.gameObject.SetActive(false);

        updateCasesNoms();

        // Slot 0 is the one `casevirt()` selects below. If it holds a warrior that is not in the
        // transfer state, the card is flagged `scannedWhenOpen` before `ouvrir` runs.
        if (LyokoGuerrier.isLyokoGuerrier(graph.transfcases[0].txtC.text) && !LyokoGuerrier.getByName(graph.transfcases[0].txtC.text).isTransf()) {
            ActionsF.carteScannTrans.scannedWhenOpen = true;
        }

        ActionsF.carteScannTrans.ouvrir();

        graph.choiceLG.gameObject.SetActive(false);

        graph.cbvert.Play("cbVertanimOff");
        graph.pouls.gameObject.SetActive(false);

        graph.tableauxBleus.gameObject.SetActive(true);
        graph.tableauxJauges.StopCoroutine("AnimationTableaux");
        graph.tableauxJauges.gameObject.SetActive(false);

        graph.virtFond.gameObject.SetActive(false);
        graph.anomalie.SetActive(false);
        // Clears any destination left by an earlier session, so `UpdateTextesCases` and
        // `endAnimVirt` start from empty data.
        GameScene.gVirtData.raz();

        sectorDisplayed = null;

        // Removes the previously drawn sector mesh; `changeSectorByAnim` sets it again once a
        // sector is chosen.
        graph.sectorMeshFilter.sharedMesh = null;

        graph.surlum.SetActive(true);
        UpdateTextesCases();

        // Selects slot 0 with `boutonouauto` false, so the layout is built for the first slot
        // without posting a selection message.
        casevirt();
    }

    public override void onOpenFinished() {
        // The transition procedure is started only once the window has finished opening.
        // `scannexecut`, `virtualiser`, `scann_start`, `commencer_devirt` and
        // `devirtWaitEndConfirm` check its `etat` and refuse to act until then.
        GameScene.gProcedures.transition.initialiser();
    }
    //**********************************************************FERMETURE**********************************************************

    public override void onCloseStarted() {

        // Closing the card first, then ending the virt procedure before the transition procedure,
        // mirrors the order in which they were started.
        ActionsF.carteScannTrans.fermer();

        GameScene.gProcedures.virt.terminer();

        GameScene.gProcedures.transition.terminer();

    }

    public override void onCloseFinished() {
        // Clears the scan flag so the next opening of the window is not stuck refusing slot
        // selection in `casevirt`.
        VarG.scannencours = false;
        graph.surlum.SetActive(false);

        // Returns both text animators to the default speed; `casevirt` raises it to 2 or 3 for
        // warrior slots.
        graph.casetextebas.speed = 1.5f;
        graph.casetextevirt.speed =1.5f;

        icvertanim(true);

        // Drops any pending virtualisation so `virtualiser` can be used again after reopening.
        virtInProgress = false;
        sectorDisplayed = null;
    }
    //*************************************************COMPORTEMENT DES CASES*******************************************************

    public void updateCasesNoms() {
        // `j` walks every slot while `k` counts the slots filled with a warrior. This packs
        // warriors that are being transferred, scanned, virtualised or in the frontier into the
        // lowest slots, in the order of `LyokoGuerrier.liste`.
        int j = 0;
        int k = 0;
        // Trace: with `liste` = [A idle, B scanned], j=0 blanks slot 0 and skips A. Then j=1
        // blanks slot 1 and writes B into slot 0 with scan lighting, so k=1. Slot 0 shows B and
        // slot 1 is empty.
        foreach (TransfCase caseTransf in graph.transfcases) {
            // Slots 5 to 8 always carry the fixed menu labels that `casevirt` and
            // `UpdateTextesCases` test by index.
            if (j == 8) {
                caseTransf.txtC.text = "virt";
            }
            else if (j == 7) {
                caseTransf.txtC.text = "chronovirt";
            }
            else if (j == 6) {
                caseTransf.txtC.text = "devirt";
            }
            else if (j == 5) {
                caseTransf.txtC.text = "sectors";
            }
            else {
                caseTransf.txtC.text = string.Empty;
                
                // Slot index j is also the index into `LyokoGuerrier.liste`, so only warriors at
                // the positions of the non-menu slots are considered.
                if (j < LyokoGuerrier.liste.Count) {
                    LyokoGuerrier lg = LyokoGuerrier.liste[j];
                    // Slot j is blanked before slot k is written. Since k never exceeds j, a
                    // warrior written into its own slot keeps its new lighting.
                    caseTransf.illumineOff();
                    if (lg.isTransf() || lg.isScann() || lg.isVirt() || lg.isFront()) {
                        graph.transfcases[k].txtC.text = lg.nom;
                        // Lighting follows a priority: scan first, then virt or frontier, and
                        // transfer otherwise.
                        if (lg.isScann()) {
                            graph.transfcases[k].illumineScann();
                        }
                        else if (lg.isVirt() || lg.isFront()) {
                            graph.transfcases[k].illumineVirt();
                        }
                        else {
                            graph.transfcases[k].illumineTransf();
                        }
                        k++;
                    }
                    else {
                        caseTransf.illumineOff();
                    }
                }
                else {
                    caseTransf.illumineOff();
                }
            }
            j++;
        }
    }
    
    /// <summary>
    /// Ending a scan releases `VarG.scannencours`, which `scannexecut` and `casevirt` check, and
    /// brings back the left charge bar and the scan icon.
    /// </summary>
    public void endAnimScan() {
        VarG.scannencours = false;
        graph.barrecharggauche.CrossFade("ChargeGaucheTransApparition", 0.2f);
        graph.icperso.Play("icPersoAnimOnScan");
    }
    
    /// <summary>
    /// Scans the named warrior only when the transition procedure is running, no other scan is
    /// active and a slot shows that name. Only the first matching slot is used, and the loop stops
    /// there. If no slot matches, nothing is shown.
    /// </summary>
    public void scannexecut(string nomPerso) {
        if (GameScene.gProcedures.transition.etat) {
            LyokoGuerrier lg = LyokoGuerrier.getByName(nomPerso);
            if (!VarG.scannencours) {
                int j = 0;
                foreach (TransfCase caseTransf in graph.transfcases) {
                    if (caseTransf.txtC.text == nomPerso) {
                        // A warrior already scanned or in the frontier gets the "already scanned"
                        // message. A virtualised warrior that is neither gets the "already scanned
                        // or virtualised" message.
                        if (!lg.isScann() && !lg.isFront()) {
                            if (!lg.isVirt()) {
                                // The slot is selected before `VarG.scannencours` is set, because
                                // `casevirt` refuses any selection while a scan is running.
                                casevirt(j, true);

                                VarG.scannencours = true;
                                graph.tableauxBleus.GetComponent<Animator>().Play("activTableauBleu");

                                ActionsF.carteScannTrans.scanner();

                                graph.choiceLG.setCostume(lg.getCostumeName());
                                graph.choiceLG.transLG_anim.Play("TransLG_scan");
                                graph.choiceLG.transLG.StartRotationNoRewind();

                                // The warrior's own state changes last, then `updateCasesNoms`
                                // relights the slot as scanned. The card and `choiceLG` have
                                // already started their scan animations.
                                lg.scanner();

                                updateCasesNoms();
                            }
                            else {
                                MSG.aff2(nomPerso + " " + MSG.getWord("Dejascanvirt"));
                            }
                        }
                        else {
                            MSG.aff2(nomPerso + " " + MSG.getWord("deja") + " " + MSG.getWord("scanned"));
                        }

                        break;
                    }
                    j++;
                }
            }
            else {
                MSG.aff2(MSG.getWord("scanIndispo") + "- " + MSG.getWord("autreScan"));
            }
        }
        else {GameScene.gProcedures.transition.msg_pas_init();}
    }
    
    public void icvertanim(bool b) {
        if (!b) {
        }
    }

    //******************************************************VIRTUALISATION********************************************************
    public void virtualiser() {
        // Checks run in this order: transition procedure, virt procedure, Carthage access, a
        // virtualisation already running, then at least one scanned warrior. Only the first
        // failure is reported.
        if (GameScene.gProcedures.transition.etat) {
            if (GameScene.gProcedures.virt.etat) {
                if (GameScene.gVirtData.territoire == VarG.carthage && !GameScene.gProcedures.carthageAccess.etat) {
                    GameScene.gProcedures.carthageAccess.msg_pas_init();
                }
                else if (!virtInProgress) {
                    // With an empty scan list nothing is animated; an error message is shown and
                    // the "erreurCoordonnées" anomaly is run.
                    if (VarG.scannliste.Count > 0) {

                        graph.virtFond.GetComponent<Animator>().Play("virtFondEarthLyoko_anm");

                        // The flag is set as the animation starts, so repeated calls are ignored
                        // until `terminer_virt` clears it.
                        virtInProgress = true;
                        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonVirt);

                    }
                    else{                        
                        MSG.aff2(MSG.getWord("virtualization") + " " + MSG.getWord("indispo") + ": " + MSG.getWord("noScann"));
                        ActionsAnomalie.executionMultiple("erreurCoordonnées");
                    }
                }
            }
            else {
                GameScene.gProcedures.virt.msg_pas_init();
            }
        }
        else {
            GameScene.gProcedures.transition.msg_pas_init();
        }

    }

    /// <summary>
    /// Plays the lighting animation on the camera of each scanner holding a scanned name.
    /// `return_scannerid` maps the name to the index in `graph.camListe`.
    /// </summary>
    public void callVirtIllumination() {

        foreach (string s in VarG.scannliste) {
            graph.camListe[ActionsF.scanners.return_scannerid(s)].GetComponent<Animator>().Play("scanCamIlluminer");
        }

        // Layer -1 with time 0 restarts the card's reverse appear animation from its beginning.
        ActionsF.carteScannTrans.graph.anim.Play("carteGraphVirt_appearReverse", -1, 0.0f);
    }

    /// <summary>
    /// Empties the pending devirt list once its animation has finished, and closes the window when
    /// auto-close is on.
    /// </summary>
    public void endAnimDevirt() {

        VarG.devirtliste.Clear();
        if (autoCloseVirtDevirt) {
            fermer();
        }
    }

    /// <summary>
    /// Acts only when the window state is `Etat.animzoom2`, so the auto-close test at the end runs
    /// even when no virtualisation happened.
    /// </summary>
    public void endAnimVirt() {

        if (etat == Etat.animzoom2) {

            bool cibleConsciente = false;
            bool isNoVirt = false;
            // The destination is resolved in priority order: a tower, then a virtualised warrior's
            // guide, then a materialised overvehicle's guide. Each one overwrites the sector and
            // the integer coordinates, truncating the local position.
            if (GameScene.gVirtData.tour != null) {
                GameScene.gVirtData.territoire = Territoire.getByID(GameScene.gVirtData.tour.type_secteur);
                GameScene.gVirtData.coordonneesX = (int)GameScene.gVirtData.tour.transform.localPosition.x;
                GameScene.gVirtData.coordonneesY = (int)GameScene.gVirtData.tour.transform.localPosition.y;
                GameScene.gVirtData.coordonneesZ = (int)GameScene.gVirtData.tour.transform.localPosition.z;
            }
            else if (GameScene.gVirtData.lg != null) {
                if (GameScene.gVirtData.lg.isVirt()) {
                    GameScene.gVirtData.territoire = GameScene.gVirtData.lg.getGuide().territoire;
                    GameScene.gVirtData.coordonneesX = (int)GameScene.gVirtData.lg.getGuide().transform.localPosition.x;
                    GameScene.gVirtData.coordonneesY = (int)GameScene.gVirtData.lg.getGuide().transform.localPosition.y;
                    GameScene.gVirtData.coordonneesZ = (int)GameScene.gVirtData.lg.getGuide().transform.localPosition.z;
                }
                else {
                    // The target is dropped if it is no longer virtualised, so the branches below
                    // fall back to the stored sector and coordinates.
                    GameScene.gVirtData.lg = null;
                }
            }
            else if (GameScene.gVirtData.overv != null) {
                if (GameScene.gVirtData.overv.isMater()) {
                    GameScene.gVirtData.territoire = GameScene.gVirtData.overv.getGuide().territoire;
                    GameScene.gVirtData.coordonneesX = (int)GameScene.gVirtData.overv.getGuide().transform.localPosition.x;
                    GameScene.gVirtData.coordonneesY = (int)GameScene.gVirtData.overv.getGuide().transform.localPosition.y;
                    GameScene.gVirtData.coordonneesZ = (int)GameScene.gVirtData.overv.getGuide().transform.localPosition.z;
                }
                else {
                    GameScene.gVirtData.overv = null;
                }
            }
            

            // Virtualisation proceeds only into an existing sector that is neither being destroyed
            // nor unavailable. Otherwise every scanned warrior is placed in the frontier.
            if (GameScene.gVirtData.territoire != null && !GameScene.gVirtData.territoire.isInDestruction && !GameScene.gVirtData.territoire.getIndispo()) {
                // The test guide is put at the destination so the no-virt checks can test its
                // transform.
                setTesteurVirt();

                
                
                if (GameScene.gVirtData.territoire != VarG.carthage) {
                    // When the target warrior is virtualised, conscious, not under control and not
                    // paralysed, the no-virt zone test is skipped and arrival on that warrior is
                    // allowed.
                    if (GameScene.gVirtData.lg != null && GameScene.gVirtData.lg.isVirt() && !GameScene.gVirtData.lg.isInconscient() && !GameScene.gVirtData.lg.controleXana && !GameScene.gVirtData.lg.getGuide().paralysie) {
                        cibleConsciente = true;
                    }
                    if (!cibleConsciente) {
                        foreach (Tour tourSect in GameScene.gVirtData.territoire.listeTours) {
                            // A destination inside the no-virt zone of any tower activated by
                            // "xana" sends every scanned warrior to a random spot.
                            if (tourSect.isActivatedBy("xana") && tourSect.isInNoVirt(GameScene.LguideTesteurVirt.transform)) {
                                isNoVirt = true;
                                Debug.Log("!!! IS INSIDE NO VIRT ZONE");
                                break;
                            }

                        }
                    }
                    
                }

                bool first = false;
                // The scan list is walked backwards, and each scanner is emptied before its guide
                // is created.
                for (int i = VarG.scannliste.Count-1;i>=0; i--) {

                    string nomScan = VarG.scannliste[i];
                    Scanner.getScannerByName(nomScan).vider();

                    

                    if (GameScene.gVirtData.territoire == VarG.carthage) {
                    }
                    else if (isNoVirt) {
                        // `randomVirt` clears `tour`, `lg` and `overv` in `gVirtData`. After one
                        // call, later names in this loop therefore reach the final coordinate
                        // branch unless `isNoVirt` holds.
                        randomVirt(GameScene.gVirtData.territoire, nomScan);
                        ActionsAnomalie.executionMultiple("virt");
                        MSG.aff2(MSG.getWord("ErrorNoVirtZone"));
                    }
                    else if (GameScene.gVirtData.tour != null) {

                        if (!GameScene.gVirtData.tour.getIndispo()) {
                            // Towers are numbered from 1 in coordinate keys, so `ID_de_secteur` 0
                            // becomes "tour1".
                            LyokoGuide.create(nomScan, CRDManager.c(GameScene.gVirtData.territoire.Nom, "tour" + (GameScene.gVirtData.tour.ID_de_secteur + 1)), 0);
                        }
                        else {
                            randomVirt(GameScene.gVirtData.territoire, nomScan);
                            ActionsAnomalie.executionMultiple("erreurCrdVirt");
                        }
                    }
                    else if (GameScene.gVirtData.lg != null) {

                        if (GameScene.gVirtData.lg.isVirt()) {
                            LyokoGuide.create(nomScan, CRDManager.c(GameScene.gVirtData.lg), 0);
                        }
                        else {
                            randomVirt(GameScene.gVirtData.territoire, nomScan);
                            ActionsAnomalie.executionMultiple("erreurCrdVirt");
                        }
                    }
                    else if (GameScene.gVirtData.overv != null) {

                        if (GameScene.gVirtData.overv.isMater()) {
                            LyokoGuide.create(nomScan, CRDManager.c(GameScene.gVirtData.overv.nom), 0);
                        }
                        else {
                            randomVirt(GameScene.gVirtData.territoire, nomScan);
                            ActionsAnomalie.executionMultiple("erreurCrdVirt");
                        }
                    }
                    else {
                        // No tower or target is set, so the guide is created at the raw sector
                        // coordinates chosen by `setVirtCRD_secteurXYZ` or left over from a random
                        // draw.
                        LyokoGuide.create(nomScan, CRDManager.c(GameScene.gVirtData.territoire.Nom, GameScene.gVirtData.coordonneesX, GameScene.gVirtData.coordonneesY, GameScene.gVirtData.coordonneesZ), 0);
                    }
                    ActionsF.carteVirtuelle.execution(false);
                    // `first` is false only for the first name handled, so `locstart` can treat
                    // the first localisation differently from the ones that follow.
                    ActionsF.carteVirtuelle.locstart(CRDManager.c(nomScan), first);
                    first = true;
                }
            }
            else {//SECTEUR INDISPONIBLE
                for (int i = 0; i < VarG.scannliste.Count; i++) {
                    // The "erreurSectorVirt" reason is passed to the frontier state of each
                    // scanned warrior.
                    LyokoGuerrier.getByName(VarG.scannliste[i]).setInFrontiere(true, "erreurSectorVirt");
                }
            }
            
            // Clears `virtInProgress` and ends the virt procedure whether or not any guide was
            // created.
            terminer_virt();
        }
        if (autoCloseVirtDevirt) {
            fermer();
        }
    }

    /// <summary>
    /// Draws integer positions with X in [-400, 399] and Z in [-250, 249] at Y 0 until the test
    /// guide lies outside every no-virt zone of towers activated by "xana" in `s`. If 1000 draws
    /// all fail, the last draw is used.
    /// </summary>
    public void randomVirt(Territoire s, string nomScan) {
        Debug.Log("RANDOMvirt");
        // Clearing the targets makes `setTesteurVirt` use the drawn coordinates instead of a
        // tower's position.
        GameScene.gVirtData.lg = null;
        GameScene.gVirtData.overv = null;
        GameScene.gVirtData.tour = null;
        bool positionValide = true;

        int iter;
        for (iter = 0; iter < 1000; iter++) {
            positionValide = true;
            GameScene.gVirtData.coordonneesX = Random.Range(-400, 400);
            GameScene.gVirtData.coordonneesY = 0;
            GameScene.gVirtData.coordonneesZ = Random.Range(-250, 250);
            setTesteurVirt();

            foreach (Tour tourSect in s.listeTours) {
                if (tourSect.isActivatedBy("xana") && tourSect.isInNoVirt(GameScene.LguideTesteurVirt.transform)) {
                    positionValide = false;
                    break;
                }
            }
            if (positionValide) {
                Debug.Log("randomVirt found after " + iter + " attempts");
                break;
            }

        }
        // The check uses Y 0, but the guide is created 100 units higher on the same X and Z.
        GameScene.gVirtData.coordonneesY = 100;
        // The sector name comes from `gVirtData.territoire`, not from `s`; the callers in
        // `endAnimVirt` pass that same sector.
        LyokoGuide.create(nomScan, CRDManager.c(GameScene.gVirtData.territoire.Nom, GameScene.gVirtData.coordonneesX, GameScene.gVirtData.coordonneesY, GameScene.gVirtData.coordonneesZ), 0);
    }

    /// <summary>
    /// With a sector already shown, the reverse "set" animation plays. Otherwise the start
    /// animation restarts from time 0. The new sector is stored in both cases so
    /// `changeSectorByAnim` can load it.
    /// </summary>
    public void displaySector(Territoire t) {
        if (sectorDisplayed != null) {
            sectorDisplayed = t;
            graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorSetReverse_anm");
        }
        else {
            sectorDisplayed = t;
            graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorStart_anm", -1, 0.0f);
        }
    }

    /// <summary>
    /// Shows the stored sector by copying the mesh from the entry of `sectorMeshFilterListe` named
    /// "3D_" plus the sector name. If none matches, the previous mesh stays.
    /// </summary>
    public void changeSectorByAnim() {
        graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorSet_anm");
        foreach (MeshFilter mf in graph.sectorMeshFilterListe) {
            if (mf.name == "3D_" + sectorDisplayed.Nom) {
                graph.sectorMeshFilter.sharedMesh = mf.sharedMesh;
                break;
            }
        }
        // The slot text is refreshed because on the sectors slot it depends on `sectorDisplayed`.
        UpdateTextesCases();
    }

    /// <summary>
    /// After the start animation the view goes to the "set" state, but only when a sector has been
    /// chosen.
    /// </summary>
    public void endStartSector() {
        if (sectorDisplayed != null) {
            graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorSet_anm");
        }
    }

    public void endChangeSector() {
        graph.virtFond.barretteVerteSector.gameObject.SetActive(true);
    }

    public void UpdateTextesCases() {

        // Slot 5 shows whether the mater code of the displayed sector has been obtained, and stays
        // blank with no sector.
        if (caseAffichee == 5) {

            graph.virtFond.nomCRD.text = MSG.getWord("materCode") + " : ";
            if (sectorDisplayed != null) {
                if (sectorDisplayed.materCodesObtenus) {
                    graph.virtFond.nomCRD2.text = MSG.getWord("dispo");
                }
                else {
                    graph.virtFond.nomCRD2.text = MSG.getWord("indispo");
                }
            }
            else {
                graph.virtFond.nomCRD2.text = string.Empty;
            }
        }

        // Slot 6 always shows the same fixed destination label.
        if (caseAffichee == 6) {
            graph.virtFond.nomCRD.text = MSG.getWord("crd") + " :";
            graph.virtFond.nomCRD2.text = MSG.getWord("scFrance2");
        }

        // For chronovirt and virt the label follows the same priority as `endAnimVirt`, sector
        // first. With a tower it shows the tower number from 1; otherwise it shows X and Z, for
        // example "name 12 -40".
        if (caseAffichee == 7 || caseAffichee == 8) {
            graph.virtFond.nomCRD.text = MSG.getWord("crd") + " :";
            if (GameScene.gVirtData.territoire != null) {
                if (GameScene.gVirtData.territoire == VarG.carthage) {
                    graph.virtFond.nomCRD2.text = MSG.getWord("arena");
                }
                else if (GameScene.gVirtData.tour != null) {
                    graph.virtFond.nomCRD2.text = GameScene.gVirtData.territoire.getNomTraduit() + " " + MSG.getWord("tour") + " " + (GameScene.gVirtData.tour.ID_de_secteur + 1);
                }
                else {
                    graph.virtFond.nomCRD2.text = GameScene.gVirtData.territoire.getNomTraduit() + " " + GameScene.gVirtData.coordonneesX + " " + GameScene.gVirtData.coordonneesZ;
                }
            }
            else if (GameScene.gVirtData.lg != null) {
                graph.virtFond.nomCRD2.text = GameScene.gVirtData.lg.nom;
            }
            else if (GameScene.gVirtData.overv != null) {
                graph.virtFond.nomCRD2.text = GameScene.gVirtData.overv.nom;
            }
            else {
                graph.virtFond.nomCRD2.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Clears `virtInProgress` before ending the procedure; if the procedure is not running, its
    /// "not initialised" message is shown.
    /// </summary>
    public void terminer_virt() {
        virtInProgress = false;
        if (GameScene.gProcedures.virt.etat) {
            GameScene.gProcedures.virt.terminer();
        }
        else {
            GameScene.gProcedures.virt.msg_pas_init();
        }
    }

    /// <summary>
    /// Needs the Lyoko connection first and then the transition procedure. Its only action is
    /// returning the transfer bar if it was moved.
    /// </summary>
    public void scann_start() {
        if (!ActionsF.connexionLyoko.etatConnexion) {
            MSG.aff2(MSG.getWord("indispo") + " " + MSG.getWord("connexionLyoko") + " " + MSG.getWord("noinit"));
        }
        else if (GameScene.gProcedures.transition.etat) {

            if (BarreTransfert.moved) {
                BarreTransfert.deplacementbarretransf();
            }
        }
        else{GameScene.gProcedures.transition.msg_pas_init();}
    }

    /// <summary>
    /// Devirtualisation needs the transition procedure running, the virt procedure stopped, no
    /// localisation in progress and at least one virtualised warrior; each failure has its own
    /// message.
    /// </summary>
    public void commencer_devirt() {
        if (GameScene.gProcedures.transition.etat) {
            if (!GameScene.gProcedures.virt.etat) {
                if (!ActionsF.carteVirtuelle.localisation_en_cours) {
                    if (VarG.virtliste.Count > 0) {
                        // `execution(true)` starts the devirt sequence, and the slot text is
                        // refreshed afterwards.
                        execution(true);
                        UpdateTextesCases();
                    }
                    else {
                        MSG.aff2(MSG.getWord("procDevirtImpo") + " - " + MSG.getWord("AucunVirt"));
                    }

                }
                else {
                    MSG.aff2(MSG.getWord("procDevirtImpo") + " - " + MSG.getWord("locEnCours"));
                }
            }
            else {
                MSG.aff2(MSG.getWord("procDevirtImpo") + " - " + MSG.getWord("procVirtEnCours"));
            }
        }
        else{GameScene.gProcedures.transition.msg_pas_init();}
    }

    /// <summary>
    /// Forwards the name to the shared transition instance `ActionsF.transition` rather than to
    /// this object.
    /// </summary>
    public void devirt_ajout(string nom, bool devirtCodeTerre = false) {
        ActionsF.transition.devirtWaitEndConfirm(nom);

    }

    /// <summary>
    /// Marks the named warrior for devirt on the scan card, then updates the scanner portraits and
    /// slot names so the change shows.
    /// </summary>
    public void devirtWaitEndConfirm(string nom) {

        if (GameScene.gProcedures.transition.etat) {
            audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonConfirmSector);
            ActionsF.carteScannTrans.devirt(nom);
            MSG.aff2("devirt : " + nom);
            majCam();
            updateCasesNoms();
        }
        else{GameScene.gProcedures.transition.msg_pas_init();}
    }

    

    /// <summary>
    /// Updates the first three scanners' portraits: the occupant's named sprite, or the "void" one
    /// when the scanner is empty. Each camera's alpha animation is jumped to its end and then
    /// played again.
    /// </summary>
    public void majCam() {
        for (int i = 0; i < 3; i++) {

            if (Scanner.getScanner(i).nomOccupant != string.Empty) {
                graph.camListe[i].GetComponent<Animator>().Play("scanCamAlphaAnim", -1, 1.0f);
                graph.camListe[i].GetComponent<UnityEngine.UI.Image>().sprite = SpriteSheet.getByName(GameScene.camScanPortraits_sp, "sps_scanPortraits_" + Scanner.getScanner(i).nomOccupant);
            }
            else {
                graph.camListe[i].GetComponent<UnityEngine.UI.Image>().sprite = SpriteSheet.getByName(GameScene.camScanPortraits_sp, "sps_scanPortraits_void");
                graph.camListe[i].GetComponent<Animator>().Play("scanCamAlphaAnim", -1, 1.0f);
            }


            graph.camListe[i].GetComponent<Animator>().Play("scanCamAlphaAnim");
        }
    }

    /// <summary>
    /// Resets the destination before a new one is chosen. The tower is cleared and `gVirtData`
    /// reset, then the virt procedure starts and slot 8 is selected as if its button were pressed.
    /// </summary>
    public void startCRD() {
        choixTourVirt(string.Empty);
        GameScene.gVirtData.raz();
        GameScene.gProcedures.virt.initialiser();

        casevirt(8, true);
    }

    /// <summary>
    /// Targets a warrior. Clearing `tour` and `overv` matters because `endAnimVirt` tests the tower
    /// before the warrior.
    /// </summary>
    public void setVirtCRD_lyokoguerrier(string LG) {
        startCRD();
        LyokoGuerrier lg = LyokoGuerrier.getByName(LG);

        GameScene.gVirtData.lg = lg;
        GameScene.gVirtData.tour = null;
        GameScene.gVirtData.overv = null;

        UpdateTextesCases();
    }

    /// <summary>
    /// Targets an overvehicle by name; tower and warrior are cleared so `endAnimVirt` reaches the
    /// overvehicle branch.
    /// </summary>
    public void setVirtCRD_overv(string overvS, string tour) {
        startCRD();
        Overvehicule overv = Overvehicule.getByName(overvS);

        GameScene.gVirtData.overv = overv;
        GameScene.gVirtData.lg = null;
        GameScene.gVirtData.tour = null;

        UpdateTextesCases();
    }

    /// <summary>
    /// The sector must be chosen before the tower, because `choixTourVirt` bounds the number by
    /// that sector's tower list.
    /// </summary>
    public void setVirtCRD_secteurTour(string sector, string tour) {
        startCRD();
        choixSecteurVirt(sector);
        choixTourVirt(tour);
        GameScene.gVirtData.lg = null;
        GameScene.gVirtData.overv = null;

        UpdateTextesCases();
    }

    /// <summary>
    /// Stores raw coordinates in a sector; `choixXYZVirt` clears the tower so `endAnimVirt` uses
    /// these coordinates.
    /// </summary>
    public void setVirtCRD_secteurXYZ(string sector, float crdX, float crdY, float crdZ) {
        startCRD();
        choixSecteurVirt(sector);
        choixXYZVirt(new Vector3(crdX, crdY, crdZ));

        UpdateTextesCases();
    }

    /// <summary>
    /// Parents the test guide to the sector's graph so the local position is in sector space. It
    /// then places the guide at the tower's virt point or at the stored coordinates.
    /// `gVirtData.territoire` must not be null here.
    /// </summary>
    public void setTesteurVirt() {
        GameScene.LguideTesteurVirt.transform.SetParent(GameScene.gVirtData.territoire.graph.transform);
        if (GameScene.gVirtData.tour != null) {
            GameScene.LguideTesteurVirt.transform.localPosition = GameScene.gVirtData.tour.getCrdToVirt();
        }
        else {
            GameScene.LguideTesteurVirt.transform.localPosition = new Vector3(GameScene.gVirtData.coordonneesX, GameScene.gVirtData.coordonneesY, GameScene.gVirtData.coordonneesZ);
        }

    }

    /// <summary>
    /// An unknown name leaves the stored sector unchanged, shows "sector unavailable" and runs the
    /// "territoireIndispoVirt" anomaly.
    /// </summary>
    private void choixSecteurVirt(string nomSecteur) {
        if (Territoire.isATerritoire(nomSecteur)) {
            GameScene.gVirtData.territoire = Territoire.getByName(nomSecteur);
            
            audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonConfirmSector);
            MSG.aff2(MSG.getWord("territoire") + " " + nomSecteur + " " + MSG.getWord("selected"));
        }
        else {
            MSG.aff2(MSG.getWord("territoire") + " " + MSG.getWord("indispo"));
            ActionsAnomalie.executionMultiple("territoireIndispoVirt");
        }
    }

    /// <summary>
    /// Accepts null or empty text, meaning no tower, or a whole number from 1 to the sector's tower
    /// count. For example, "3" with five towers selects `listeTours[2]`, while "0", "6" or "abc"
    /// only show the coordinate error.
    /// </summary>
    private void choixTourVirt(string numeroTour) {
        int numero;

        bool estNombre = int.TryParse(numeroTour, out numero);

        if (numeroTour == null || numeroTour == string.Empty || (estNombre && numero > 0 && numero <= GameScene.gVirtData.territoire.listeTours.Count)) {
            // In Carthage any valid number selects the tower with ID 40 and shows the
            // "carthageVirtLimit" message; the typed number only appears in the confirmation text.
            if (GameScene.gVirtData.territoire == VarG.carthage) {
                if (numeroTour == string.Empty || numeroTour == null) {
                    GameScene.gVirtData.tour = null;
                }
                else {
                    MSG.aff("carthageVirtLimit");
                    GameScene.gVirtData.tour = Tour.getByID(40);
                    MSG.aff2(MSG.getWord("tour") + " " + numeroTour + " " + MSG.getWord("selected"));
                }
            }
            else if (numeroTour == string.Empty) {
                GameScene.gVirtData.tour = null;
            }
            else {
                GameScene.gVirtData.tour = GameScene.gVirtData.territoire.listeTours[int.Parse(numeroTour) - 1];
                audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonConfirmSector);
                MSG.aff2(MSG.getWord("tour") + " " + numeroTour + " " + MSG.getWord("selected"));
            }
        }
        else {
            MSG.aff2(MSG.getWord("ErreurCoord"));
        }
    }

    private void choixXYZVirt(Vector3 crdXYZ) {

        // The cast truncates toward zero, so 12.7 becomes 12 and -3.9 becomes -3. The tower is
        // cleared so these coordinates take effect.
        GameScene.gVirtData.coordonneesX = (int)crdXYZ.x;
        GameScene.gVirtData.coordonneesY = (int)crdXYZ.y;
        GameScene.gVirtData.coordonneesZ = (int)crdXYZ.z;
        GameScene.gVirtData.tour = null;

        MSG.aff2(MSG.getWord("crd") + " " + GameScene.gVirtData.coordonneesX + " " + GameScene.gVirtData.coordonneesZ + " " + MSG.getWord("selected"));
    }

    /// <summary>
    /// Lights the camera of each pending devirt name and empties its scanner when one is found. It
    /// then clears the list, plays the Lyoko-to-Earth animation and the devirt sound. With nothing
    /// pending it only closes the window when auto-close is on.
    /// </summary>
    public void terminer_devirt() {
        if (VarG.devirtliste.Count > 0) {
            for (int i = 0; i < VarG.devirtliste.Count; i++) {

                graph.camListe[ActionsF.scanners.return_scannerid(VarG.devirtliste[i])].GetComponent<Animator>().Play("scanCamIlluminer");

                if (Scanner.getScannerByName(VarG.devirtliste[i]) != null) {
                    Scanner.getScannerByName(VarG.devirtliste[i]).vider();
                }

            }
            VarG.devirtliste.Clear();
            graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoEarth_anm");
            audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonDevirtScanners);
        }
        else if (autoCloseVirtDevirt) {
            fermer();
        }
    }

    /// <summary>
    /// Closes the window on an outside request only when auto-close is enabled.
    /// </summary>
    public void distantClosure() {
        if (autoCloseVirtDevirt) {
            fermer();
        }
    }

    /// <summary>
    /// Gauge j follows scanner j in `Scanner.liste`, so `scanJaugesListe` must be at least as long.
    /// Active gauges start at offset 0.2 + j/10: 0.2, 0.3 and 0.4 for the first three.
    /// </summary>
    public void majScanJauges() {
        int j = 0;

        foreach (Scanner s in Scanner.liste) {
            if (s.etat != 0) {
                graph.scanJaugesListe[j].gameObject.SetActive(true);
                graph.scanJaugesListe[j].Play("scanJaugeAnim" + j, -1, 0.2f + ((float)j / 10));
            }
            else {
                graph.scanJaugesListe[j].gameObject.SetActive(false);
            }

            j++;
        }
    }

    /// <summary>
    /// Builds one line per sector as "index name", looking each sector up with `getByID` for each
    /// index from 0 to the list count minus one.
    /// </summary>
    public string getTXTlisteTerritoires() {
        string res = string.Empty;
        for (int i = 0; i < Territoire.liste.Count; i++) {
            res = res + i + " " + Territoire.getByID(i).Nom + "\n";
        }
        return res;
    }

    /// <summary>
    /// Moves the shader's erase spot for the selected warrior only. Outside the frontier, the spot
    /// sits at `baseDecalage` with radius 10. In the frontier it sits at `progressionEffacement` +
    /// 10 above it with radius 0.
    /// </summary>
    public void majEffacement(string nom) {
        if (nomLG_choisi == nom) {
            LyokoGuerrier lg = LyokoGuerrier.getByName(nomLG_choisi);

            if (!lg.isFront()) {
                transLG.GetComponent<TransLG>().LGModel.GetComponent<MeshRenderer>().material.SetVector("_centralspot2", new Vector4(1f, 0 + baseDecalage, 1, 1f));
                transLG.GetComponent<TransLG>().LGModel.GetComponent<MeshRenderer>().material.SetInt("_radius", 10);
            }
            else {


                transLG.GetComponent<TransLG>().LGModel.GetComponent<MeshRenderer>().material.SetVector("_centralspot2", new Vector4(1f, lg.frontiereProfil.progressionEffacement + 10 + baseDecalage, 1, 1f));
                transLG.GetComponent<TransLG>().LGModel.GetComponent<MeshRenderer>().material.SetInt("_radius", 0);
            }
        }
    }

    /// <summary>
    /// Only a selected warrior in the frontier updates the charge. The text is floor(charge × 1000)
    /// × 9.999, so a charge of 0.5 shows 4999.5.
    /// </summary>
    public void updateFrontCharge() {
        if (nomLG_choisi != string.Empty && LyokoGuerrier.getByName(nomLG_choisi).isFront()) {
            graph.frontiereCharge.fillAmount = LyokoGuerrier.getByName(nomLG_choisi).frontiereProfil.chargeTotale;
            graph.frontiereChargeTXT.text = Mathf.FloorToInt((LyokoGuerrier.getByName(nomLG_choisi).frontiereProfil.chargeTotale * 1000)) * 9.999f + string.Empty;
        }
    }

    /// <summary>
    /// Lays out the window for the chosen slot and warrior state. `boutonouauto` controls only
    /// whether a selection message is posted. Nothing happens while a scan runs except a refusal
    /// message. `numeroCase` must be a valid index into `graph.transfcases`.
    /// </summary>
    public void casevirt(int numeroCase = 0, bool boutonouauto = false) {
        if(! VarG.scannencours) {
            caseAffichee = numeroCase;
            UpdateTextesCases();

            // The previous warrior is kept so the frontier completion animation plays only when
            // the selection moves to a different warrior.
            string pastLG = nomLG_choisi;
            nomLG_choisi = string.Empty;

            if (numeroCase == 7) {
                graph.tableauxJauges.StopCoroutine("AnimationTableaux");
                graph.baseAnim.CrossFade("transReduceChrono", 0.8f);
            }
            else if (LyokoGuerrier.isLyokoGuerrier(graph.transfcases[numeroCase].txtC.text)) {
                LyokoGuerrier lg = LyokoGuerrier.getByName(graph.transfcases[numeroCase].txtC.text);
                if (lg.isFront()) {
                    graph.baseAnim.CrossFade("transReduceFrontiere", 0.8f);
                    // An active erasure starts the charge animation and sound, resets the seven
                    // squares and swaps the anomaly icon to red. Otherwise the icon is green.
                    if (lg.frontiereProfil.effacementActif) {
                        graph.frontiereChargesV.Play("frontiereCharges");


                        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonChargeFrontiereFlecheLaser);
                        ActionsF.transition.graph.frontiereCarreauxSept.Raz(false);
                        graph.anomalie.GetComponent<UnityEngine.UI.Image>().sprite = GameScene.bigIconRedAnomaly;

                    }
                    else {
                        graph.anomalie.GetComponent<UnityEngine.UI.Image>().sprite = GameScene.bigIconGreenPlus;
                        if (pastLG != lg.nom) {
                            graph.frontiereChargesV.CrossFade("frontiereChargesComplete", 0.5f);
                            ActionsF.transition.graph.frontiereCarreauxSept.Complete(false);
                        }
                    }
                }
                else {
                    graph.baseAnim.CrossFade("transIdle", 0.8f);
                }
            }
            else {
                graph.baseAnim.CrossFade("transIdle", 0.8f);
            }

            // Everything below resets the shared elements to a neutral state before the branches
            // turn on what the chosen slot needs.
            graph.chargePurple.Play("purpleBarAnimReverse", -1, 1.0f);
            graph.pouls.gameObject.SetActive(false);
            graph.icvert.gameObject.SetActive(false);
            graph.tableauxJauges.gameObject.SetActive(false);
            graph.tableauxBleus.gameObject.SetActive(false);
            graph.blob.gameObject.SetActive(false);
            graph.casetextevirt.gameObject.SetActive(false);
            graph.aiguilles.Play("aiguillesOff", -1, 0.0f);

            majScanJauges();
            graph.anomalie.SetActive(false);

            graph.casetextebas.speed = 1.5f;
            graph.casetextevirt.speed = 1.5f;

            // The sector cameras run only while the sectors slot is selected.
            if (numeroCase == 5) {
                foreach (GameObject cam in graph.camSectorListe) {
                    cam.SetActive(true);
                }
            }
            else {
                foreach (GameObject cam in graph.camSectorListe) {
                    cam.SetActive(false);
                }
            }

            // The menu slots sectors, chronovirt and virt shrink the scan card. The devirt slot
            // and the warrior slots enlarge it and show the scan view.
            if (numeroCase == 5 || numeroCase == 7 || numeroCase == 8) {
                ActionsF.carteScannTrans.minimiser(false);
            }
            else {
                ActionsF.carteScannTrans.maximiser(false);
                ActionsF.carteScannTrans.affToScann();
            }

            // Menu slots 5 to 8 share the gauge panel, map camera and needle animation. Only
            // chronovirt, slot 7, hides the background view.
            if (numeroCase == 5 || numeroCase == 6 || numeroCase == 7 || numeroCase == 8) {
                graph.choiceLG.gameObject.SetActive(false);
                graph.casetextebas.enabled = true;

                graph.adnMix.Play("adnOff");

                graph.tableauxJauges.gameObject.SetActive(true);
                graph.tableauxJauges.Raz();
                graph.tableauxJauges.StopCoroutine("AnimationTableaux");
                graph.tableauxJauges.StartCoroutine("AnimationTableaux");

                graph.icperso.Play("icPersoAnimOff");
                graph.carrevert.Play("carreVertAnmOff", -1, 1.0f);

                graph.choiceLG.transLG.StartRotationNoRewind();
                graph.chargePurple.Play("purpleBarAnim", -1, 1.0f);
                graph.camera_LyokoMap.SetActive(true);
                ActionsF.carteScannTrans.raz();

                graph.choiceLG.gameObject.SetActive(false);
                graph.cbvert.CrossFade("cbVertanim", 0.1f);

                graph.casetextevirt.gameObject.SetActive(true);

                graph.aiguilles.Play("aiguillesOn", -1, 0.0f);
                graph.barrecharggauche.CrossFade("ChargeGaucheTransApparition", 0.2f);

                if (numeroCase != 7) {
                    graph.virtFond.gameObject.SetActive(true);
                    graph.virtFond.carreauxSept.relatedAudioSource = audioSourceFenetre;
                    if (numeroCase == 5) {
                        graph.separatedSectorElements.SetActive(true);
                        graph.virtFond.terreTourneBleu.gameObject.SetActive(false);
                        graph.virtFond.carthageMiniBleu.SetActive(true);
                        graph.virtFond.lyokomapSector.SetActive(true);
                        graph.virtFond.lyokomapSectorBG.SetActive(true);
                        graph.virtFond.barretteVerteSector.gameObject.SetActive(false);
                        // Returning to the sectors slot shows the last displayed sector directly,
                        // or rewinds the start animation when none has been chosen.
                        if (sectorDisplayed != null) {
                            graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorSet_anm", -1, 0.0f);
                        }
                        else {
                            Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!virtFondLyokoSectorStartReverse_anm");
                            graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorStartReverse_anm", -1, 1.0f);
                        }
                        UpdateTextesCases();
                    }
                    else {
                        graph.separatedSectorElements.SetActive(false);
                        graph.virtFond.terreTourneBleu.gameObject.SetActive(true);
                        graph.virtFond.carthageMiniBleu.SetActive(false);
                        graph.virtFond.lyokomapSector.SetActive(false);
                        graph.virtFond.lyokomapSectorBG.SetActive(false);
                        graph.virtFond.barretteVerteSector.gameObject.SetActive(false);
                    }

                    if (numeroCase == 6) {
                        graph.virtFond.GetComponent<Animator>().Play("virtFondLyokoEarthReverse_anm", -1, 1.0f);
                        graph.virtFond.terreTourneBlanche.Play("terreTourneWhiteAnimReverse");
                        graph.virtFond.terreTourneBleu.Play("animTerreBleuReverse");
                        ActionsF.carteScannTrans.raz();
                        string scan = string.Empty;
                        // Scanners are checked in list order and the last occupant in devirt wins;
                        // that warrior is loaded onto the scan card.
                        foreach (Scanner sbl in Scanner.liste) {
                            if (sbl.nomOccupant != string.Empty) {
                                LyokoGuerrier lga = LyokoGuerrier.getByName(sbl.nomOccupant);
                                if (lga.isInDevirt()) {
                                    scan = lga.nom;
                                }
                            }
                        }
                        if (scan != string.Empty) {
                            ActionsF.carteScannTrans.charger(LyokoGuerrier.getByName(scan));
                            ActionsF.carteScannTrans.affToScann();
                        }
                    }

                    if (numeroCase == 8) {
                        graph.virtFond.GetComponent<Animator>().Play("virtFondEarthLyokoReverse_anm", -1, 1.0f);
                        graph.virtFond.terreTourneBlanche.Play("terreTourneWhiteAnim");
                        graph.virtFond.terreTourneBleu.Play("animTerreBleu");
                    }

                    majCam();
                }
                else {
                    graph.virtFond.gameObject.SetActive(false);
                }
            }

            else {
                graph.camera_LyokoMap.SetActive(false);
                graph.separatedSectorElements.SetActive(false);
                
                
                graph.virtFond.gameObject.SetActive(false);

                graph.tableauxBleus.gameObject.SetActive(true);
                graph.tableauxBleus.GetComponent<Animator>().Play("desactivTableauBleu", -1, 1.0f);

                // On warrior slots the slot's text becomes `nomLG_choisi`, which `majEffacement`
                // and `updateFrontCharge` read below.
                string nomchoisi = graph.transfcases[numeroCase].txtC.text;
                nomLG_choisi = nomchoisi;

                if (LyokoGuerrier.isLyokoGuerrier(nomchoisi)) {

                    graph.casetextebas.enabled = true;
                    graph.aiguilles.Play("aiguillesOn", -1, 0.0f);

                    graph.icvert.gameObject.SetActive(true);
                    graph.blob.gameObject.SetActive(true);
                    graph.casetextevirt.gameObject.SetActive(true);

                    graph.casetextebas.speed = 2f;
                    graph.casetextevirt.speed = 2f;

                    LyokoGuerrier lg = LyokoGuerrier.getByName(nomchoisi);
                    graph.choiceLG.setCostume(lg.getCostumeName());


                    // The DNA indicator is red when the DNA state is nonzero or a frontier erasure
                    // is active, and green otherwise.
                    if (lg.get_ADN_state() != 0 || (lg.isFront() && lg.frontiereProfil.effacementActif == true)) { //rouge
                        graph.adnMix.Play("adnRedAnim");
                    }
                    else { //vert
                        graph.adnMix.Play("adnGreenAnim");
                    }



                    graph.pouls.gameObject.SetActive(true);
                    graph.poulsApparence.sprite = SpriteSheet.getByName(GameScene.pouls_sp, nomchoisi + "Pouls");

                    graph.choiceLG.gameObject.SetActive(true);
                    majEffacement(nomchoisi);
                    ActionsF.carteScannTrans.charger(lg);
                    graph.choiceLG.setMode(lg);



                    // The transfer state gets its own animation set; every other warrior state
                    // continues in the else branch at a higher text speed.
                    if (lg.isTransf()) {
                        Debug.Log(lg.nom +" isTransf");
                        graph.choiceLG.transLG_anim.Play("TransLG_transf", -1, 0.0f);
                        graph.choiceLG.transLG.StartRotationNoRewind();
                        graph.icperso.Play("icPersoAnimOff");
                        graph.cbvert.Play("cbVertanimOff");
                        graph.carrevert.Play("carreVertAnmOff", -1, 1.0f);

                        graph.blob.Play("animBlobApparition");
                        graph.chargePurple.Play("purpleBarAnim", -1, 0.0f);
                        graph.barrecharggauche.CrossFade("ChargeGaucheTransApparitionReverse", 0.2f);
                        ActionsF.carteScannTrans.raz();
                        ActionsF.carteScannTrans.affToScann();
                        
                        if (boutonouauto) {
                            MSG.aff2(MSG.getWord("selection") + " : " + nomchoisi + " (" + MSG.getWord("transferV") + ")");
                        }
                    }
                    else {
                        graph.casetextebas.speed = 3f;
                        graph.casetextevirt.speed = 3f;
                        graph.blob.Play("animBlobBoucle");
                        graph.barrecharggauche.CrossFade("ChargeGaucheTransApparition", 0.2f);
                        ActionsF.carteScannTrans.affAlreadyScanned();


                        graph.tableauxBleus.GetComponent<Animator>().Play("activTableauBleu", -1, 1.0f);
                        graph.chargePurple.Play("purpleBarAnim", -1, 1.0f);
                        // A scanned warrior shows fixed card stats of 100, 8 and false, while an
                        // unscanned one gets the active icon and green animations.
                        if (lg.isScann()) {
                            graph.icperso.Play("icPersoAnimOnScan");
                            graph.cbvert.Play("cbVertanimOff");
                            graph.carrevert.Play("carreVertAnmOff", -1, 1.0f);



                            graph.choiceLG.transLG_anim.Play("TransLG_scanIdle");
                            graph.choiceLG.transLG.StartRotationNoRewind();
                            
                            if (boutonouauto) {
                                MSG.aff2(MSG.getWord("selection") + " : " + nomchoisi + " (" + MSG.getWord("scanV") + ")");
                            }

                            ActionsF.carteScannTrans.majCaracs(100, 8, false);
                        }
                        else {
                            graph.icperso.Play("icPersoAnimOn", -1, 0.0f);
                            graph.carrevert.CrossFade("carreVertAnm", 0.1f);

                            graph.cbvert.CrossFade("cbVertanim", 0.1f);
                        }
                        // The virt and frontier checks are separate ifs, not else-ifs, so a
                        // warrior matching both gets both treatments, frontier last.
                        if (lg.isVirt()) {
                            ActionsF.carteScannTrans.affAlreadyScanned();
                            graph.choiceLG.transLG_anim.Play("TransLG_scanIdle");
                            graph.choiceLG.transLG.StartRotationNoRewind();
                            
                            if (boutonouauto) {
                                MSG.aff2(MSG.getWord("selection") + " : " + nomchoisi + " (" + MSG.getWord("virtV") + ")");
                            }

                            // Card stats are taken from the warrior's guide: health, action points
                            // and defence mode.
                            int idGuide = LyokoGuide.identifierGuide(lg.nom);
                            ActionsF.carteScannTrans.majCaracs(LyokoGuide.getByID(idGuide).PV, LyokoGuide.getByID(idGuide).AP, LyokoGuide.getByID(idGuide).ModeDefense);
                        }
                        if (lg.isFront()) {
                            graph.choiceLG.transLG_anim.Play("TransLG_scanIdle");
                            graph.choiceLG.transLG.StartRotationNoRewind();

                            if (boutonouauto) {
                                MSG.aff2(MSG.getWord("selection") + " : " + nomchoisi + " (" + MSG.getWord("infront") + ")");
                            }

                            graph.anomalie.SetActive(true);

                            // Each locator text starts at a different time offset and speed, so
                            // the four blocks stay out of step.
                            graph.frontiereBlocTXT0.Play("locatorTextAnm", -1, 0.2f);
                            graph.frontiereBlocTXT1.Play("locatorTextAnm", -1, 0.6f);
                            graph.frontiereBlocTXT2.Play("locatorTextAnm", -1, 0.4f);
                            graph.frontiereBlocTXT3.Play("locatorTextAnm", -1, 1.5f);
                            graph.frontiereBlocTXT1.speed = 1.1f;
                            graph.frontiereBlocTXT2.speed = 1.5f;
                            graph.frontiereBlocTXT3.speed = 1.2f;



                            updateFrontCharge();

                            majEffacement(nomchoisi);
                            ActionsF.carteScannTrans.majCaracs(0, 0, false);
                        }
                        else {
                            graph.anomalie.SetActive(false);
                        }
                    }
                }
                else {
                    // A slot without a warrior turns off the text, DNA and icon animations and
                    // hides the warrior model.
                    Debug.Log("isNotLG");
                    graph.casetextebas.enabled = false;
                    graph.adnMix.Play("adnOff");
                    graph.icperso.Play("icPersoAnimOff");
                    graph.carrevert.Play("carreVertAnmOff", -1, 1.0f);
                    graph.cbvert.Play("cbVertanimOff");


                    graph.barrecharggauche.CrossFade("ChargeGaucheTransApparitionReverse", 0.2f);

                    graph.choiceLG.gameObject.SetActive(false);
                    ActionsF.carteScannTrans.raz();
                }
            }
        }
        else {MSG.aff2(MSG.getWord("selection") + " " + MSG.getWord("indispo") + " " + MSG.getWord("scannEnCours"));}
    }
}
