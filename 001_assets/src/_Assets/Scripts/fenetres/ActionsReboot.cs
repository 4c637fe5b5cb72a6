/*
 * Runs a one-use reboot as a chain of DOTween callbacks on GameScene.filtreR. lancer fades to
 * black in 1 s. onBlackScreen then marks the reboot used, xanatifies warriors that are virtualised
 * and under XANA control, mutes the window mixer group, disconnects Lyoko and holds for 2 s.
 * onWaitEnd plays the relaunch sound and fades back over 2 s, and onBlackDisappearEnd restores the
 * volume and calls execution(true). Closing plays a glitch and brings back the cursor and the
 * focus on commandes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsReboot : ActionsF
{
    public FRebootPrefab graph;

    /// <summary>
    /// Set when the screen turns black, not at launch. While it is true, lancer raises the
    /// rebootImpoTime anomaly instead of rebooting, until razRVLP clears it.
    /// </summary>
    public bool utilisationDejaFaite;

    private bool running;

    public bool dispo = true;

    /// <summary>
    /// Holds the VolumeFenetres mixer level read just before it is forced to -80 dB, so it can be
    /// restored at the end of the fade out.
    /// </summary>
    private float savedVolume = 1f;

    public ActionsReboot(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {
    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FRebootPrefab>();
        razRVLP();
    }

    public void razRVLP()
    {
        utilisationDejaFaite = false;
        running = false;
    }

    public override void onCloseFinished()
    {
        GameScene.animCamGlitch();
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonRebootDistorsion);
        running = false;

        Cursor.visible = true;

        GameScene.switchFocusTo(commandes);
    }

    public override void onCloseStarted()
    {
        lecteurCD.switchprogramme(ProgramsTypes.nothing);
    }

    public bool isRunning()
    {
        return running;
    }

    public override void onOpenStarted()
    {
        graph.MainAnm.speed = 1;
        graph.MainAnm.Play("RebootAnm", -1, 0f);
        // Playing at speed 1 and then setting speed 0 puts the animation on its first frame and
        // freezes it there until onOpenFinished sets the speed back to 1.
        graph.MainAnm.speed = 0;
    }

    public override void onOpenFinished()
    {
        graph.MainAnm.speed = 1;
        audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonRebootCharge);
    }

    public void lancer()
    {
        Debug.Log("LANCER");
        if (!utilisationDejaFaite)
        {
            Debug.Log("LANCERsuite");
            running = true;

            BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot(BanqueSonore.Instance.sonRebootShutdown);

            Cursor.visible = false;

            GameScene.filtreR.gameObject.SetActive(true);
            GameScene.filtreR.color = Color.black;
            // A zero-length fade sets alpha to 0 at once, so the one-second fade to black always
            // starts from a transparent filter.
            GameScene.filtreR.DOFade(0, 0);
            GameScene.filtreR.DOFade(1, 1).OnComplete(onBlackScreen);
            // Focus stays cleared through the whole sequence; only onCloseFinished gives it back
            // to commandes.
            GameScene.switchFocusTo(null);
        }
        else
        {
            ActionsAnomalie.executionMultiple("rebootImpoTime");
        }
    }

    public void onBlackScreen()
    {
        utilisationDejaFaite = true;

        foreach (LyokoGuerrier lg in LyokoGuerrier.liste)
	    {
			if (lg.isVirt() && lg.controleXana)
			{
				lg.xanatifier(true);
			}
	    }

        // The current level is saved into savedVolume first, because onBlackDisappearEnd writes it
        // back after the -80 dB mute.
        BanqueSonore.Instance.mainAudioMixer.GetFloat("VolumeFenetres", out this.savedVolume);
        BanqueSonore.Instance.mainAudioMixer.SetFloat("VolumeFenetres", -80f);   

        connexionLyoko.connexion(false);
        // The filter is already opaque, so fading to 1 over 2 s works as a two-second hold before
        // onWaitEnd.
        GameScene.filtreR.DOFade(1, 2f).OnComplete(onWaitEnd);
    }

    public void onWaitEnd()
    {
        BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonRebootRelance);
        GameScene.filtreR.DOFade(0, 2).OnComplete(onBlackDisappearEnd);
    }

    public void onBlackDisappearEnd()
    {
        BanqueSonore.Instance.mainAudioMixer.SetFloat("VolumeFenetres", this.savedVolume);

        GameScene.filtreR.gameObject.SetActive(false);
        execution(true);
    }
}
