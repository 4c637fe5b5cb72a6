/*
 * Timed event with a start time in minutes and seconds and a countdown toward it. Each constructor
 * call adds the instance to the static liste, with idM set to its index there.
 * initialiserSystemeMeteores works out each start time from the stored base and the difficulty
 * multiplier and loads the countdown. raz zeroes every time field and the target, and sets ended.
 */
using System.Collections.Generic;
using UnityEngine;

public class Meteore
{

    public int departMinute;
    public int departSeconde;
    public int comptereboursseconde;
    public int comptereboursminute;

    private int BASEdepartMinute;
    private int BASEdepartSeconde;

    public int idM;

    public bool ended;
    public uint cibleID;

    public string nom = string.Empty;

    public Meteore(string NOM, int MINUTEdepart, int SECONDEdepart)
    {
        nom = NOM;
        idM = Meteore.liste.Count;
        liste.Add(this);
        BASEdepartMinute = MINUTEdepart;
        BASEdepartSeconde = SECONDEdepart;
    }
    public static string supp0sec = string.Empty;
    public static string supp0minute = string.Empty;

    public static List<Meteore> liste = new List<Meteore>();

    public static void initialiserSystemeMeteores()
    {
        foreach (Meteore m in liste)
        {
            // The multiplier is floored first, so 1.5 scales like 1. Minutes and seconds are
            // scaled separately, e.g. base 1:40 with multiplier 2 gives 2 minutes and 80 seconds.
            m.departMinute = m.BASEdepartMinute * Mathf.FloorToInt(VarG.difficultyTimeMultiplier[VarG.difficultyLEVEL]);
            m.departSeconde = m.BASEdepartSeconde * Mathf.FloorToInt(VarG.difficultyTimeMultiplier[VarG.difficultyLEVEL]);
            m.ended = false;
            m.initialiserRebours(m.departMinute, m.departSeconde);
        }
    }

    public string getHeureDepart()
    {
        string supp0S = string.Empty;
        string supp0M = string.Empty;
        // Pads each field to two digits, e.g. 5 minutes 7 seconds gives "05:07".
        if (departMinute < 10)
        {
            supp0M = "0";
        }
        else
        {
            supp0M = string.Empty;
        }
        if (departSeconde < 10)
        {
            supp0S = "0";
        }
        else
        {
            supp0S = string.Empty;
        }
        return supp0M + departMinute + ":" + supp0S + departSeconde;
    }

    public void finir()
    {

        raz();
    }
    public static void razALL()
    {
        foreach (Meteore m in liste)
        {
            m.raz();
        }
    }
    public void raz()
    {
        departMinute = 0;
        departSeconde = 0;
        comptereboursseconde = 0;
        comptereboursminute = 0;
        cibleID = 0;
        ended = true;
    }
    public void initialiserRebours(int MinuteDepart, int SecondeDepart)
    {
        departMinute = MinuteDepart;
        departSeconde = SecondeDepart;
        comptereboursminute = departMinute;
        comptereboursseconde = departSeconde;
    }
    static void etapeDecompte()
    {
    }
    public void getMAJAnimation()
    {
    }
    public int getPourcentageRestant()
    {
        // Integer percentage of total seconds left: a start of 2:00 with 0:30 remaining gives
        // 30*100/120 = 25.
        return (comptereboursminute * 60 + comptereboursseconde) * 100 / (departMinute * 60 + departSeconde);
    }


}
