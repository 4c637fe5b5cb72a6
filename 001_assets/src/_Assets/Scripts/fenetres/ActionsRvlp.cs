/*
 * Drives the countdown window: while T_Rvlp runs, updateTimersFast moves graph.milisecondes down,
 * and only while climSc.etatclim is on and no XANA tower is active. Each time milisecondes hits 0,
 * one second is taken off and milisecondes is set back to 59. When both reach 0, a fade to white
 * starts a chain of callbacks. onWhiteScreen closes all windows and resets the game state,
 * onWaitEnd resets commandes, and onWhiteDisappearEnd restores the volume, unpauses the game,
 * returns energy and closes the window. gestionRetour sets a new countdown, but only if the camp
 * can pay the upkeep energy.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsRvlp : ActionsF
{
    /// <summary>
    /// Together with rvlpMaxSec this bounds hasMinimumSec, and both ends are inclusive.
    /// </summary>
    public const int rvlpMinSec = 5;

    public const int rvlpMaxSec = 99;

    public FRvlpPrefab graph;

    /// <summary>
    /// Started when the open animation finishes, and stopped on an open call, on close and when the
    /// countdown reaches zero.
    /// </summary>
    public MainTimer T_Rvlp = new MainTimer(0);

    public bool oneTimeRVLP;

    /// <summary>
    /// Makes the switch to the second white animation and the loop fade happen once per opening;
    /// onOpenStarted sets it back to false.
    /// </summary>
    private bool passeAuBlanc;

    private float savedVolume = 1f;

    public int idCamp = 1;

    public EnergieNeeder energieProfile = new EnergieNeeder("rvlp", 0, string.Empty);

    public ActionsRvlp(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FRvlpPrefab>();

        // The loop starts muted and is unmuted only while the clim is on, no XANA tower is active
        // and the window is visible.
        graph.rvlpBoucle.mute = true;
        graph.rvlpBoucle.volume = 0.04f;
    }

    public override void onCloseFinished()
    {
        T_Rvlp.Stop();
        etape = 0;
    }

    public override void onOpenCall()
    {
        T_Rvlp.Stop();

        graph.rvlpBoucle.volume = 0.04f;
        graph.rvlpBoucle.mute = true;
    }

    public override void onOpenStarted()
    {
        initDate();
        passeAuBlanc = false;
        graph.MainAnm.Play("RvlpGoesWhite_01", -1, 0f);
    }

    public override void onOpenFinished()
    {
        T_Rvlp.Start();

        if (climSc.etatclim && !Tour.isThereActive("xana") && isVisible())
        {
            graph.rvlpBoucle.mute = false;
        }
    }

    public void initDate()
    {
        // Builds a day : month : year string. Each part is padded to at least two digits, and a
        // four-digit year prints in full.
        graph.date.text = DateTime.Now.Day.ToString("00") + " : " + DateTime.Now.Month.ToString("00") + " : " + DateTime.Now.Year.ToString("00");
    }

    public override void updateTimersFast()
    {
        if (T_Rvlp.incrementReach())
        {
            // Example: with secondes 6 and milisecondes 0.4, a 1/60 s frame subtracts 1, which
            // clamps milisecondes to 0. On the next reach, milisecondes is 0 and secondes is not,
            // so milisecondes becomes 59 and secondes 5.
            if (graph.milisecondes == 0)
            {
                if (graph.secondes == 0)
                {
                    T_Rvlp.Stop();

                    //flash blanc
                    graph.rvlpBoucle.DOFade(0, 0.5f);

                    VarG.modePause = true;
                    Cursor.visible = false;

                    GameScene.switchFocusTo(null);

                    // Alpha is set to 0 before the object is switched off and on, so the
                    // two-second fade starts from transparent white.
                    GameScene.filtreR.color = new Color(1, 1, 1, 0);
                    GameScene.filtreR.gameObject.SetActive(false);//hack d'initialisation decay
                    GameScene.filtreR.gameObject.SetActive(true);

                    BanqueSonore.Instance.sourceRvlpExecution.Play();
                    // The window mixer level is saved before the mute so that onWhiteDisappearEnd
                    // can restore it.
                    BanqueSonore.Instance.mainAudioMixer.GetFloat("VolumeFenetres", out this.savedVolume);
                    BanqueSonore.Instance.mainAudioMixer.SetFloat("VolumeFenetres", -80f);

                    GameScene.filtreR.DOFade(1, 2f).OnComplete(onWhiteScreen);

                    // The procedure is ended as soon as the flash starts, before any of the
                    // white-screen callbacks run.
                    GameScene.gProcedures.rvlp.terminer();
                }
                else
                {
                    graph.milisecondes = 59;
                    graph.secondes--;
                    if (graph.secondes < 0)
                    {
                        graph.secondes = 0;
                    }
                }
            }
            else
            {
                if (climSc.etatclim && !Tour.isThereActive("xana"))
                {
                    // The step is 60 times the last frame's duration, so one unit is taken for a
                    // 1/60 s frame. With the clim off or a XANA tower active, the countdown
                    // freezes and the loop is muted.
                    graph.milisecondes -= Time.deltaTime * 60; 
                    if (graph.milisecondes < 0)
                    {
                        graph.milisecondes = 0;
                    }
                    if (isVisible())
                    {
                        graph.rvlpBoucle.mute = false;
                    }
                }
                else
                {
                    graph.rvlpBoucle.mute = true;
                }
            }

            if (graph.milisecondes < 10)
            {
                graph.supp0msec = "0";
            }
            else
            {
                graph.supp0msec = string.Empty;
            }

            // The first time secondes falls below 10 in an opening, the loop fades up to 0.35 over
            // 3 s and the animation crossfades to RvlpGoesWhite_02.
            if (graph.secondes < 10 && !passeAuBlanc)
            {
                passeAuBlanc = true;
                graph.rvlpBoucle.DOFade(0.35f, 3f);
                graph.MainAnm.CrossFade("RvlpGoesWhite_02", 0.5f, 1);
            }

            if (graph.secondes < 10)
            {
                graph.supp0sec = "0";
            }
            else
            {
                graph.supp0sec = string.Empty;
            }

            // The padding prefix plus the floored value gives two digits. For example, secondes 7
            // shows "07" and milisecondes 5.8 shows "05".
            graph.decomptesec.text = graph.supp0sec + Mathf.FloorToInt(graph.secondes).ToString();
            graph.decomptemsec.text = graph.supp0msec + Mathf.FloorToInt(graph.milisecondes).ToString();
        }
    }

    public void gestionRetour(bool desactiver, float newSec)
    {
        // The upkeep cost is charged to energieProfile, and onWhiteDisappearEnd hands it back
        // through rendreEnergie. If there is not enough energy, a message is shown and the window
        // closes without changing the countdown.
        if (Camps.liste[idCamp].energieMANAGER.hasEnoughEnergie(DepensesEnergetiques.rvlp.maintien))
        {
            Camps.liste[idCamp].energieMANAGER.sendTo(energieProfile, DepensesEnergetiques.rvlp.maintien);
               
            graph.milisecondes = 0;
            graph.secondes = newSec;
            // With desactiver true only the values are set, so the date, the padding and the timer
            // are left as they were.
            if(!desactiver)
            {                 
                initDate();
                graph.supp0sec = "0";
                graph.supp0msec = "0";
                if (etat == 1u || etat == 2u)
                    T_Rvlp.Start();
            }
        }else
        {
            MSG.aff("pasAssezEnergie");
            fermer();
        }
    }

    public void onWhiteScreen()
    {
        oneTimeRVLP = true;
        EndGameStats.timelineCreated++;
        // Every window is closed and the game state is reset while the screen is fully white, then
        // a further 2 s fade on the opaque filter works as a hold.
        closeAll_FromRvlp();
        RAZ.by_rvlp();

        GameScene.filtreR.DOFade(1, 2f).OnComplete(onWaitEnd);
    }

    public void onWaitEnd()
    {
        commandes.raz();//razcooldown
        GameScene.filtreR.DOFade(0, 1f).OnComplete(onWhiteDisappearEnd);
    }

    public void onWhiteDisappearEnd()
    {
        BanqueSonore.Instance.mainAudioMixer.SetFloat("VolumeFenetres", this.savedVolume);
        VarG.modePause = false;
        GameScene.filtreR.gameObject.SetActive(false);
        // This gives back the energy that gestionRetour sent to energieProfile.
        energieProfile.rendreEnergie(true, true);

        fermer();

        Cursor.visible = true;

        GameScene.switchFocusTo(commandes);
        
        ActionsF.commandes.raz();
    }

    /// <summary>
    /// For example, 4 gives false, 5 and 99 give true, and 100 gives false.
    /// </summary>
    public bool hasMinimumSec()
    {
        if (graph.secondes >= rvlpMinSec && graph.secondes <= rvlpMaxSec)
        {
            return true;
        }
        else
        {
            return false;
        }

    }

    public bool hasRVLP_one_Time()
    {
        Debug.Log("oneTimeRVLP " + oneTimeRVLP);
        return this.oneTimeRVLP;
    }

    public bool isInFadings()
    {
        return false;
    }
}
