/*
 * Moves gauge images toward a target percentage one step per tick of a shared timer. Each instance
 * adds itself to the static liste in Start. GameScene.Update calls updateTimersFast, which moves
 * every listed gauge once whenever TGauge reaches its increment, and GameScene.end starts TGauge
 * through initialisation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Edelweiss.Coroutine;

public class GaugeVirtualObject : MonoBehaviour
{

    public static MainTimer TGauge = new MainTimer(1);

    public Image gauges;
    public Text pourcentage;
    public bool bigBars = true;

    /// <summary>
    /// Moves by only 1 per tick toward targetPuissance, so a jump from 0 to 60 takes 60 ticks.
    /// </summary>
    private int currentAvancee = 0;

    public static List<GaugeVirtualObject> liste = new List<GaugeVirtualObject>();

    private SafeCoroutine sc;

    public int targetPuissance;

    private void Start()
    {
        liste.Add(this);
    }

    public static void initialisation()
    {
        TGauge.Start();
    }

    /// <summary>
    /// Only the target is stored; the displayed value catches up over later ticks.
    /// </summary>
    public void UpdateJaugesValue(int NEWtargetPuissance)
    {
        targetPuissance = NEWtargetPuissance;
    }

    public static void updateTimersFast()
    {
        if (TGauge.incrementReach())
        {
            foreach (GaugeVirtualObject jauge in liste)
            {
                jauge.Animerscannerpower();
            }
        }
    }


    /// <summary>
    /// Resets the gauge straight to 0 and to the first frame, with no animation.
    /// </summary>
    public void raz()
    {
        currentAvancee = 0;
        if (pourcentage != null)
        {
            pourcentage.text = "0%";
        }
        if (bigBars == true)
        {
            gauges.sprite = SpriteSheet.getByName(GameScene.gaugeL_sp, "sps_gaugeL_0");
        }
        else
        {
            gauges.sprite = SpriteSheet.getByName(GameScene.scannerGreen_sp, "sps_scanner_green_0");
        }

    }

    private void Animerscannerpower()
    {
        if (targetPuissance > currentAvancee)
        {
            currentAvancee++;
        }
        else if (targetPuissance < currentAvancee)
        {
            currentAvancee--;
        }

        // At 0 or below the sprite is left unchanged, because the frame index would be negative.
        if (currentAvancee > 0)
        {

            int avanceeBornee = currentAvancee;
            // The frame is capped at 100 but the text is not: a value of 130 shows frame _99 and
            // "130%". Frames are off by one, so 1% uses _0 and 100% uses _99.
            if (currentAvancee > 100)
            {
                avanceeBornee = 100;
            }

            if (bigBars == true)
            {
                gauges.sprite = SpriteSheet.getByName(GameScene.gaugeL_sp, "sps_gaugeL_" + (avanceeBornee - 1));
            }
            else
            {
                gauges.sprite = SpriteSheet.getByName(GameScene.scannerGreen_sp, "sps_scanner_green_" + (avanceeBornee - 1));
            }
        }

        if (pourcentage != null)
        {
            pourcentage.text = currentAvancee + "%";
        }

    }



}
