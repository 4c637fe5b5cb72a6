/*
 * Runs the virtual map window, which finds a target described by a CRDManager and then moves the
 * strategic RTS camera onto it. initialisation looks up scene objects by name and must run first,
 * because every other method uses graph, camStrategic, camStrategicRTS or the minimap cameras.
 * locstart records the target, names it on the locator panel and starts the locator. finLOC checks
 * the target, shows its territory and centres the camera on it, and locRaz clears the locator
 * state. locateMode switches between the locator panel and free camera control, and only the fade
 * callbacks affComplete and desaffComplete flip it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class ActionsCarteVirtuelle : ActionsF
{
    /// <summary>
    /// Window prefab component, assigned in initialisation and used by nearly every method.
    /// </summary>
    public FCarteVirtuellePrefab graph;


    /// <summary>
    /// Territory currently shown on the map. It is null while the locator panel is up, and locstart
    /// and updateTimers both compare against it.
    /// </summary>
    public Territoire secteurAff;


    public Camera cam;

    public MiniCarteTour camMiniCarteTour;
    public MiniCarteCrd camMiniCarteCrd;

    /// <summary>
    /// While true, centrer does nothing; initialisation resets it to false.
    /// </summary>
    public bool dezoomCompletActif;

    public Camera camStrategic;
    private Camera camPanorama;
    public RtsCamera camStrategicRTS;
    public RtsCameraMouse camStrategicRTSmouse;

    /// <summary>
    /// True while the locator panel is the active view. lockCamControl and afficherRawLocator(true)
    /// only act when it is false.
    /// </summary>
    public bool locateMode = true;

    /// <summary>
    /// Set by locstart when the located warrior is virtualised and its guide has a com map, then
    /// passed to confirmLoc.
    /// </summary>
    private bool acceleratedLoc = false;


    public bool localisation_en_cours;

    /// <summary>
    /// Empty object used as the camera target when the location is only a coordinate inside a
    /// territory.
    /// </summary>
    public GameObject localisateurCRD;
    public TargetFX FXtarget;

    /// <summary>
    /// Warriors whose com map opens once a warrior location succeeds; locRaz clears it.
    /// </summary>
    public List<LyokoGuerrier> loc_comToOpen = new List<LyokoGuerrier>();

    public int toursAvantFermeture = 3;
    public int toursAvantOuverture = 3;

    /// <summary>
    /// Last sensitivity preference applied. The initial -99 differs from any setting, so the first
    /// eligible updateTimers call applies the preference.
    /// </summary>
    public int currentCamSensibility = -99;

    /// <summary>
    /// Target of the current location. Only primary locstart calls replace it; secondary calls keep
    /// it.
    /// </summary>
    public CRDManager CRDLOC_Extract;
    public ActionsCarteVirtuelle(string REFfcp = "", float crdX = 0, float crdY = 0, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        

        // LyokoElement lets centrer and FXtarget accept this object, and FollowOnClick gives
        // centrer an OnMouseDown to start the camera follow.
        localisateurCRD = new GameObject("localisateurCRD");
        localisateurCRD.AddComponent<LyokoElement>();

        FXtarget = GameObject.Find("FXtarget").GetComponent<TargetFX>();


        localisateurCRD.AddComponent<FollowOnClick>();

        graph = fenetreGameObject.GetComponent<FCarteVirtuellePrefab>();

        dezoomCompletActif = false;

        camStrategic = GameObject.Find("RTCam_Strategic").GetComponent<Camera>();
        

        camMiniCarteTour = GameObject.Find("MiniCarteTour").GetComponent<MiniCarteTour>();
        // worldPositionStays is false, so the minimap keeps its local offset and moves with the
        // strategic camera.
        camMiniCarteTour.gameObject.transform.SetParent(camStrategic.gameObject.transform, false);
        camMiniCarteTour.raz();
        camPanorama = GameObject.Find("PositionCamPanorama").GetComponent<Camera>();

        graph.rawLocator.camLocator = GameObject.Find("RTCam_Locator");
        graph.rawLocator.camLocator.GetComponent<Camera>().enabled = true;
        graph.rawCollider.SetActive(false);
        graph.rawLocator.gameObject.SetActive(true);

        camPanorama.enabled = false;

        camStrategicRTS = camStrategic.GetComponent<RtsCamera>();
        // When the RTS camera stops following something, endCenter hides the no-virtualisation
        // zone that centrer showed on a tower.
        camStrategicRTS.OnEndFollow = (chs) =>
        {
            endCenter(chs);
        };
        graph.rawLocator.nomTarget.text = string.Empty;

        camMiniCarteCrd = GameObject.Find("MiniCarteCrd").GetComponent<MiniCarteCrd>();
        camMiniCarteCrd.gameObject.transform.SetParent(camStrategic.gameObject.transform, false);

        lockCamControl(true);

        graph.locateBipsBoucle.volume = 0;
    }

    /// <summary>
    /// Acts only outside locate mode. It also caches the RtsCameraMouse component, and updateTimers
    /// needs that cached component before it applies sensitivity.
    /// </summary>
    public void lockCamControl(bool verrouiller)
    {
        if (!locateMode)
        {
            camStrategicRTSmouse = camStrategic.GetComponent<RtsCameraMouse>();

            if (!verrouiller)
            {
                camStrategicRTSmouse.enabled = true;
            }
            else
            {
                camStrategicRTSmouse.enabled = false;
            }
        }
    }


    public void endCenter(Transform followTransform)
    {
        // Only towers have a zone to hide; other followed objects are ignored.
        if (followTransform.gameObject.GetComponent<Tour>() != null)
        {
            followTransform.gameObject.GetComponent<Tour>().zoneNoVirtAFF(false);
        }
    }
    public void majTunnelOuverture(bool ouvrir)
    {
    }

    public override void onOpenStarted()
    {
        graph.locateBipsBoucle.volume = 1;

        // On the first opening only, links the coordinate minimap to the RTS camera target, with
        // debug display switched on around the read, and leaves that minimap hidden.
        if (camMiniCarteCrd.camTargetRef == null)
        {
            camStrategicRTS.ShowDebugCameraTarget = true;
            camMiniCarteCrd.camTargetRef = camStrategicRTS.CameraTarget;
            camStrategicRTS.ShowDebugCameraTarget = false;
            camMiniCarteCrd.gameObject.SetActive(false);
        }
    }

    public override void onCloseStarted()
    {
        lockCamControl(true);

        locRaz();
    }

    /// <summary>
    /// Resets the window for the next opening. The afficherRawLocator(true) call only acts if free
    /// camera mode was left on.
    /// </summary>
    public override void onCloseFinished()
    {
        secteurAff = null;
        afficherRawLocator(true);
        graph.rawLocator.nomTarget.text = string.Empty;
    }

    /// <summary>
    /// Goes through the static carteVirtuelle instance to refresh the window name and hover state
    /// after the sector changes.
    /// </summary>
    private void afficher_secteur(Territoire secteur)
    {
        secteurAff = secteur;

        ActionsF.carteVirtuelle.UpdateName();
        graph.gameObject.GetComponent<OverCheck>().UpdateAfterLocMode();
    }
    public void majAff_lyokoG()
    {
    }

    /// <summary>
    /// Skipped when the camera already follows this element or the full dezoom is on. While paused,
    /// only the objective line is cleared. Towers get a look-at height of 10 and other elements
    /// 1.5. A tower activated by "xana" also shows its zone, which endCenter hides again later.
    /// </summary>
    public void centrer(LyokoElement gb)
    {
        if (camStrategicRTS.FollowTarget != gb.gameObject.transform && !dezoomCompletActif)
        {

            GameScene.objectiveLine.SetNull();
            if (!VarG.modePause)
            {
                gb.gameObject.GetComponent<FollowOnClick>().OnMouseDown();
                if (gb.elementType == ElementTypes.Tour)
                {
                    camStrategicRTS.LookAtHeightOffset = 10;
                    if (gb.gameObject.GetComponent<Tour>().isActivatedBy("xana"))
                    {
                        gb.gameObject.GetComponent<Tour>().zoneNoVirtAFF(true);
                    }
                }
                else
                {
                    camStrategicRTS.LookAtHeightOffset = 1.5f;
                }
                if (gb.elementType == ElementTypes.LyokoGuide)
                {
                    LyokoGuide g = gb.gameObject.GetComponent<LyokoGuide>();
                    GameScene.objectiveLine.SetTarget(g);
                }
                audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonBipLyokoGuide);
                FXtarget.FX_at(gb);
            }
        }
    }

    public override void updateTimers()
    {
        // Only during the animzoom2 state with a sector shown. A tower's long-distance trigger is
        // on when it is more than 200 units from the strategic camera, so 250 turns it on and 150
        // turns it off. Every trigger is off while that camera is disabled.
        if (etat == Etat.animzoom2 && secteurAff != null)
        {
            foreach (Tour t in secteurAff.listeTours)
            {
                if (camStrategic.enabled)
                {
                    if (Vector3.Distance(t.transform.position, camStrategic.transform.position) > 200)
                    {
                        t.longDistanceTrigger.SetActive(true);
                    }
                    else
                    {
                        t.longDistanceTrigger.SetActive(false);
                    }
                }
                else
                {
                    t.longDistanceTrigger.SetActive(false);
                }
            }

            if (camMiniCarteTour.gameObject.activeSelf)
            {
                camMiniCarteTour.updateArt();

            }
        }
        // Runs once per preference change, and only when the mouse component is cached and active.
        // For example, setting 2 gives move, pan, rotate and tilt 1000 and zoom 10000. A value
        // outside 0–3 changes no speed but is still recorded.
        if (SavedPreferences.camSensibility.currentValue != currentCamSensibility && camStrategicRTSmouse != null && camStrategicRTSmouse.isActiveAndEnabled)
        {
            
            switch (SavedPreferences.camSensibility.currentValue)
            {
                case 0:
                    camStrategicRTSmouse.MoveSpeed = 250;
                    camStrategicRTSmouse.PanSpeed = 250;
                    camStrategicRTSmouse.RotateSpeed = 250;
                    camStrategicRTSmouse.TiltSpeed = 250;
                    camStrategicRTSmouse.ZoomSpeed = 2000;
                    break;
                case 1:
                    camStrategicRTSmouse.MoveSpeed = 400;
                    camStrategicRTSmouse.PanSpeed = 400;
                    camStrategicRTSmouse.RotateSpeed = 400;
                    camStrategicRTSmouse.TiltSpeed = 400;
                    camStrategicRTSmouse.ZoomSpeed = 5000;
                    break;
                case 2:
                    camStrategicRTSmouse.MoveSpeed = 1000;
                    camStrategicRTSmouse.PanSpeed = 1000;
                    camStrategicRTSmouse.RotateSpeed = 1000;
                    camStrategicRTSmouse.TiltSpeed = 1000;
                    camStrategicRTSmouse.ZoomSpeed = 10000;
                    break;
                case 3:
                    camStrategicRTSmouse.MoveSpeed = 1400;
                    camStrategicRTSmouse.PanSpeed = 1400;
                    camStrategicRTSmouse.RotateSpeed = 1400;
                    camStrategicRTSmouse.TiltSpeed = 1400;
                    camStrategicRTSmouse.ZoomSpeed = 16000;
                    break;
            }
            currentCamSensibility = SavedPreferences.camSensibility.currentValue;
            
        }
    }

    public void updateCache(Territoire T)
    {
    }

    public void stopCentrage()
    {
        if (camStrategicRTS.IsFollowing)
        {
            camStrategicRTS.EndFollow();
            GameScene.objectiveLine.SetNull();
        }
    }

    /// <summary>
    /// Ends the follow only when g is the object being followed, but clears the objective line
    /// whenever any follow is running.
    /// </summary>
    public void stopCentrageFor(GameObject g)
    {
        if (camStrategicRTS.IsFollowing)
        {

            if (g == camStrategicRTS.FollowTarget.gameObject)
            {
                camStrategicRTS.EndFollow();
            }
            GameScene.objectiveLine.SetNull();
        }
    }

    /// <summary>
    /// Puts placeholder coordinates back and marks that no location is running; it does not hide
    /// the panel.
    /// </summary>
    public void locRaz()
    {

        graph.rawLocator.razLoc();
        loc_comToOpen.Clear();
        graph.rawLocator.crdX.text = "0000";
        graph.rawLocator.crdZ.text = "-0000";
        localisation_en_cours = false;

    }

    /// <summary>
    /// Toggles the debug camera target and keeps the coordinate minimap's active state equal to it.
    /// </summary>
    public void displayCRD()
    {
        if (camStrategicRTS.ShowDebugCameraTarget)
        {

            camStrategicRTS.ShowDebugCameraTarget = false;
        }
        else
        {

            camStrategicRTS.ShowDebugCameraTarget = true;
        }
        if (camStrategicRTS.ShowDebugCameraTarget && !camMiniCarteCrd.gameObject.activeSelf)
        {
            camMiniCarteCrd.gameObject.SetActive(true);
        }
        if (!camStrategicRTS.ShowDebugCameraTarget && camMiniCarteCrd.gameObject.activeSelf)
        {

            camMiniCarteCrd.gameObject.SetActive(false);
        }

    }

    public void printCRD()
    {
        // Coordinates are floored, so a local position of x 12.7 and z -3.2 prints as 12 and -4.
        MSG.aff2(MSG.getWord("crd") + " " + Mathf.FloorToInt(camStrategicRTS.CameraTarget.localPosition.x).ToString() + " " + Mathf.FloorToInt(camStrategicRTS.CameraTarget.localPosition.z).ToString());
        
        FXtarget.FX_at(camStrategicRTS.CameraTarget.gameObject.GetComponent<LyokoElement>());
    }

    /// <summary>
    /// A secondary call only adds one more warrior to the com map list and keeps the current
    /// target. A primary call picks the label in this order: warrior, vehicle, bare territory,
    /// tower. When the window is not open, it only shows a message.
    /// </summary>
    public void locstart(CRDManager CRDv, bool secondaryLGfromVirt = false)
    {
        acceleratedLoc = false;
        if (!secondaryLGfromVirt)
        {
            CRDLOC_Extract = CRDv;
        }
        if (isOpen())
        {

            if (secondaryLGfromVirt)
            {
                Debug.Log("locAdd: " + CRDv.getLyokoGuerrier().nom);
                loc_comToOpen.AddMany(CRDv.getLyokoGuerrier());
            }
            else
            {
                if (CRDLOC_Extract.getLyokoGuerrier() != null)
                {
                    Debug.Log("locStart: " + CRDv.getLyokoGuerrier().nom);
                    loc_comToOpen.AddMany(CRDLOC_Extract.getLyokoGuerrier());
                    graph.rawLocator.nomTarget.text = CRDLOC_Extract.getLyokoGuerrier().nom;
                    if (CRDLOC_Extract.getLyokoGuerrier().isVirt() && CRDLOC_Extract.getLyokoGuerrier().getGuide().hasComCarte())
                    {
                        acceleratedLoc = true;
                    }
                }
                else if (CRDLOC_Extract.getOverVehicule() != null)
                {
                    graph.rawLocator.nomTarget.text = CRDLOC_Extract.getOverVehicule().nom;
                }
                else if (CRDLOC_Extract.getTour() == null)
                {
                    if (CRDLOC_Extract.getTerritoire())
                    {
                        // A bare coordinate becomes a real position: localisateurCRD is parented
                        // to the territory graph at the local coordinates so it can be centred
                        // later.
                        localisateurCRD.transform.SetParent(CRDLOC_Extract.getTerritoire().graph.transform);
                        localisateurCRD.transform.localPosition = CRDLOC_Extract.getXYZloc();
                        graph.rawLocator.nomTarget.text = CRDLOC_Extract.getTerritoire().getNomTraduit();
                    }
                }
                else
                {
                    // Sector numbers are shown one-based, so a tower with ID_de_secteur 0 is
                    // labelled with the territory name followed by 1.
                    graph.rawLocator.nomTarget.text = CRDLOC_Extract.getTerritoire().getNomTraduit() + " " + (CRDLOC_Extract.getTour().ID_de_secteur + 1);
                }
                

                // If the target's territory is already on screen in free camera mode, the locator
                // is skipped and finLOC runs at once without the end message.
                if (isOpen() && secteurAff == CRDLOC_Extract.getTerritoire() && secteurAff != null && !locateMode)
                {
                    finLOC(false);
                }
                else
                {
                    // Otherwise the window is opened, or reopened, without an error message, the
                    // locator is shown, and confirmLoc starts the locate sequence.
                    execution(false);
                    if (!locateMode)
                    {
                        afficherRawLocator(true);
                    }

                    localisation_en_cours = true;

                    graph.rawLocator.confirmLoc(acceleratedLoc);
                }
            }

        }
        else
        {
            GameScene.gProcedures.msg_pas_init_sansNom();
        }
    }
    /// <summary>
    /// Showing only works from free camera mode and hiding only from locate mode. Each call fades
    /// the panel and snaps the field of view to 170 before easing it to 60. locateMode changes only
    /// when the fade completes.
    /// </summary>
    public void afficherRawLocator(bool onOff)
    {
        if (onOff)
        {
            if (!locateMode)
            {
                afficher_secteur(null);
                graph.locateBipsBoucle.volume = 1;
                graph.rawLocator.gameObject.SetActive(true);
                graph.rawLocator.GetComponent<CanvasGroup>().DOFade(1,0.5f).OnComplete(affComplete);
                camStrategic.fieldOfView = 170;
                camStrategic.DOFieldOfView(60, 0.5f);
                
            }
        }
        else
        {
            // The check reads the static carteVirtuelle instance rather than this object's own
            // field.
            if(ActionsF.carteVirtuelle.locateMode)
            {
                graph.locateBipsBoucle.volume = 0;
                graph.rawCollider.SetActive(true);
                graph.rawLocator.GetComponent<CanvasGroup>().DOFade(0, 0.5f).OnComplete(desaffComplete);
                camStrategic.fieldOfView = 170;
                camStrategic.DOFieldOfView(60, 1);

            }

        }
    }
    private void affComplete()
    {
        
        locateMode = true;
        graph.rawCollider.SetActive(false);
        camStrategic.GetComponent<RtsCameraMouse>().enabled = false;
        // Lets the window be dragged while the locator is shown; the mouse camera is turned off.
        fGameObject.GetComponent<DragPanel>().enabled = true;
    }
    private void desaffComplete()
    {
        // Triggers the "vmap" tutorial entry. The mouse camera comes back only if the pointer is
        // over the locator and the map borders are not being dragged.
        ActionsF.journalJeremie.executerTuto("vmap");
        locateMode = false;
        localisation_en_cours = false;
        graph.rawLocator.gameObject.SetActive(false);

        if (!OverCheck.dragBordersOfCarteV && graph.rawLocator.GetComponent<OverCheck>().isOver)
        {
            camStrategic.GetComponent<RtsCameraMouse>().enabled = true;
        }
        else
        {
            camStrategic.GetComponent<RtsCameraMouse>().enabled = false;
        }
    }

    /// <summary>
    /// The location fails if the vehicle is not materialised, the warrior is not virtualised, the
    /// tower or territory is unavailable, or there is no territory. Failure shows an error and
    /// raises an anomaly. Success shows the territory, opens any queued com maps when the target is
    /// a warrior, and centres on the matching element. Both outcomes end with locRaz.
    /// </summary>
    public void finLOC(bool withEndMessage = true)
    {
        if ((CRDLOC_Extract.getOverVehicule() != null && !CRDLOC_Extract.getOverVehicule().isMater())
            || (CRDLOC_Extract.getLyokoGuerrier() != null && !CRDLOC_Extract.getLyokoGuerrier().isVirt())
            || (CRDLOC_Extract.getTour() != null && (CRDLOC_Extract.getTour().getIndispo()))
            || (CRDLOC_Extract.getTerritoire() != null && (CRDLOC_Extract.getTerritoire().getIndispo()))
            || (CRDLOC_Extract.getTerritoire() == null))
        {
            MSG.aff("localImpo");
            graph.rawLocator.errorLoc();
            ActionsAnomalie.executionMultiple("localisationImpo");
        }
        else
        {
            if(withEndMessage)
            {
                MSG.aff("localTerm");
            }
            // Only takes effect if locate mode is still on.
            afficherRawLocator(false);
            graph.rawLocator.razLoc();

            ActionsF.carteVirtuelle.afficher_secteur(CRDLOC_Extract.getTerritoire());


            if (CRDLOC_Extract.getLyokoGuerrier() != null)
            {
                foreach (LyokoGuerrier l in loc_comToOpen)
                {
                    ActionsComCarte.openFor(l.nom);
                }
                centrer(CRDLOC_Extract.getLyokoGuerrier().getGuide());
            }
            else if (CRDLOC_Extract.getOverVehicule() != null)
            {
                centrer(CRDLOC_Extract.getOverVehicule().getGuide());
            }
            else if (CRDLOC_Extract.getTour() != null)
            {
                centrer(CRDLOC_Extract.getTour());
            }
            else
            {
                centrer(localisateurCRD.GetComponent<LyokoElement>());
            }
        }
            locRaz();
            graph.rawLocator.nomTarget.text = string.Empty;
        }
}
