/*
 * Runs a turn-based card duel between the Jeremie-side and Xana-side guides, each shown as a
 * CarteGraph card held in a BattleGuide slot that init creates once per position marker. Guides
 * join through addBattleGuide into the *_rajout queues. UpdateNbGuides then moves them into free
 * slots and rescales both card containers, and when the Xana tween ends, STEP2 starts T_waitAnims.
 * On a later tick, updateTimer either launches a turn or repeats that join cycle. A turn runs
 * launchNewTurn, then targeting, then tourEtape0 to tourEtape3: damage is applied in tourEtape1,
 * and tourEtape3 either shows the result or calls prepareNewTurn again. The static updateTimers
 * drives the timers of every registered scene, and razDuCombat tears the whole battle state down.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CombatScene : MonoBehaviour
{
    public bool recyclable = true;
    /// <summary>
    /// Turn countdown: each time it reaches, timergo decrements tourA and ends the selection phase
    /// when tourA hits zero.
    /// </summary>
    private MainTimer T_tourDeJeu = new MainTimer(200);
    /// <summary>
    /// Polled in updateTimer after STEP2; once every card in waitForEndAnm reports carteDevoilee,
    /// the next turn or another join cycle starts.
    /// </summary>
    private MainTimer T_waitAnims = new MainTimer(1);
    /// <summary>
    /// Polled after tourEtape2 eliminates targets; tourEtape2_5 runs once every guide in waitFor2_5
    /// shows its backFace.
    /// </summary>
    private MainTimer T_waitRetournement = new MainTimer(2);
    public bool vagueMonstresRameutés = false;
    /// <summary>
    /// True from tourEtape2 until the next launchNewTurn or razDuCombat.
    /// </summary>
    public bool finDeTourActive = false;
    /// <summary>
    /// Deferred reset flag: razImprevue sets it, and isThereRAZ performs the reset and clears it.
    /// </summary>
    public bool attenteRaz = false;
    /// <summary>
    /// When true, the next reach of T_tourDeJeu ends selection at once, whatever tourA holds;
    /// launchNewTurn clears it.
    /// </summary>
    public bool verifAPSelection = false;
    /// <summary>
    /// True when the current attack targets the attacker's own side. It skips the versus animation
    /// and the death check in tourEtape2, and it changes where target cards slide.
    /// </summary>
    public bool ciblageAmi = false;
    public bool debugCombatV = true;

    /// <summary>
    /// Ticks left in the selection phase, 100 for the Jeremie side and 5 for Xana; tourEtape0 also
    /// uses it as an index into VarG.chanceAtkVehicule.
    /// </summary>
    public int tourA;
    public int tourTotal;

    /// <summary>
    /// Slot lists built in init, one slot per card position; this class only adds to them there, so
    /// empty slots stay in them between battles.
    /// </summary>
    public List<BattleGuide> JeremieBattleGuides = new List<BattleGuide>();
    public List<BattleGuide> XanaBattleGuides = new List<BattleGuide>();
    public List<BattleGuide> AllBattleGuides = new List<BattleGuide>();

    /// <summary>
    /// Guides waiting for a card. UpdateNbGuides drains them into free slots, and razDuCombat ends
    /// their combat if the battle resets first.
    /// </summary>
    public List<LyokoGuide> JeremieGuides_rajout = new List<LyokoGuide>();
    public List<LyokoGuide> XanaGuides_rajout = new List<LyokoGuide>();

    public RectTransform conteneurJeremieResize;
    public RectTransform conteneurXanaResize;

    public VersusTXT versusTxt;
    public BattleTXT attackTxt;
    public RectTransform JeremiePosBig; 
    public RectTransform XanaPosBig;

    public BattleTXT generalTxt;

    /// <summary>
    /// These point at one of the two side lists, not copies. launchNewTurn swaps them when the
    /// attacking side runs out, and reference comparisons against JeremieBattleGuides or
    /// XanaBattleGuides decide which side is acting.
    /// </summary>
    public List<BattleGuide> battleG_Attaquants = new List<BattleGuide>();
    public List<BattleGuide> battleG_Opposants = new List<BattleGuide>();
    /// <summary>
    /// Cards hit this turn; emptied at each launchNewTurn and replaced by a copy in
    /// targetEverybody.
    /// </summary>
    public List<BattleGuide> battleG_Target = new List<BattleGuide>();
    /// <summary>
    /// Existing guides of the opposing side, rebuilt at each turn launch; every enemy targeting
    /// method picks from it.
    /// </summary>
    public List<BattleGuide> battleG_potentialEnemyTarget = new List<BattleGuide>();
    public List<BattleGuide> battleG_potentialAllyTarget = new List<BattleGuide>();
    public List<BattleGuide> waitFor2_5 = new List<BattleGuide>();
    public List<BattleGuide> waitForEndAnm = new List<BattleGuide>();

    public List<Transform> CartesPosJeremie;
    public List<Transform> CartesPosXana;

    public List<CarteGraph> CartesGraphJeremie;
    public List<CarteGraph> CartesGraphXana;

    /// <summary>
    /// Duration in seconds of the DOMoveX slides in tourEtape0.
    /// </summary>
    public static float vitesseTransition = 0.4f;

    public PivotCam camPivotObj;
    public Camera camCards;


    /// <summary>
    /// Index of the current attacker in battleG_Attaquants; -1 makes the next scan start at the
    /// first slot.
    /// </summary>
    public int idAttaquant = 0;

    public int typeCombatSelection = 0;
    // 0: attaque basique / 1: attaque en coup/ 2: attaque de zone plus faible / 3: serie attaques speciales perso

    public BattleGuide currentBattleGuide;

    public bool combatEnCours = false;

    public ActionsCombat actionCombat;


    /// <summary>
    /// Every scene that ran init; updateTimers iterates it, and its Count sets the height of each
    /// new scene.
    /// </summary>
    public static List<CombatScene> liste = new List<CombatScene>();

    /// <summary>
    /// Registers the scene, links the three text objects back to it and builds every card slot;
    /// each call adds another full set of slots and another entry in liste.
    /// </summary>
    public void init(ActionsCombat AC, PivotCam pivotCam)
    {
        liste.Add(this);
        actionCombat = AC;
        camPivotObj = pivotCam;
        versusTxt.linkedCS = this;
        attackTxt.linkedCS = this;
        generalTxt.linkedCS = this;

        versusTxt.gameObject.SetActive(false);
        attackTxt.gameObject.SetActive(false);
        generalTxt.gameObject.SetActive(false);

        // Stacks scenes apart: the third scene registered sits at local Y 3 * 200 = 600, with
        // every scene at Z 6000.
        transform.localPosition = new Vector3(0, liste.Count * 200, 6000f);
        JeremiePosBig.GetComponent<Image>().enabled = false;
        XanaPosBig.GetComponent<Image>().enabled = false;
        //on initie les postes de cards
        for (int i = 0; i < CartesPosJeremie.Count; i++)
        {
            // The card copies its marker's local scale and position under the side container, so a
            // later rescale of the container moves the whole row as a group.
            GameObject CarteG = Instantiate(Resources.Load("Autres/CarteGraph")) as GameObject;
            CarteG.name = "CG_carteJeremie_" + i;
            CarteG.transform.SetParent(conteneurJeremieResize);
            CarteG.transform.localScale = CartesPosJeremie[i].localScale;
            CarteG.transform.localPosition = CartesPosJeremie[i].localPosition;
            CartesGraphJeremie.Add(CarteG.GetComponent<CarteGraph>());

            BattleGuide bg = new BattleGuide(this, CarteG.GetComponent<CarteGraph>(), CartesPosJeremie[i]);
            // indexOrder equals the slot's index in its side list, for example 2 for the third
            // Jeremie marker.
            bg.indexOrder = JeremieBattleGuides.Count;
            JeremieBattleGuides.Add(bg);
            AllBattleGuides.Add(bg);

            // The marker only supplies layout, so its Image is hidden.
            CartesPosJeremie[i].gameObject.GetComponent<Image>().enabled = false;
        }
        
        for (int i = 0; i < CartesPosXana.Count; i++)
        {
            GameObject CarteG = Instantiate(Resources.Load("Autres/CarteGraph")) as GameObject;
            CarteG.name = "CG_carteXana_" + i;
            CarteG.transform.SetParent(conteneurXanaResize);
            CarteG.transform.localScale = CartesPosXana[i].localScale;
            CarteG.transform.localPosition = CartesPosXana[i].localPosition;
            CartesGraphXana.Add(CarteG.GetComponent<CarteGraph>());

            BattleGuide bg = new BattleGuide(this, CarteG.GetComponent<CarteGraph>(), CartesPosXana[i]);
            bg.indexOrder = XanaBattleGuides.Count;
            XanaBattleGuides.Add(bg);
            AllBattleGuides.Add(bg);

            CartesPosXana[i].gameObject.GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// Places the camera pivot 20 units below the battle zone and resets idAttaquant so the next
    /// scan starts at slot 0. Both guides are queued for cards rather than placed directly.
    /// </summary>
    public void initNewBattle(LyokoGuide executant, LyokoGuide opposant)
    {
        actionCombat.graph.battleZone.init(executant, opposant);
        camPivotObj.transform.position = actionCombat.graph.battleZone.transform.position - new Vector3(0, 20, 0);
        camPivotObj.gameObject.SetActive(true);
        combatEnCours = true;
        gameObject.SetActive(true);
        idAttaquant = -1;
        addBattleGuide(executant);
        addBattleGuide(opposant);
        generalTxt.aff(BattletxtType.combat);
    }

    /// <summary>
    /// a must not be null. It is queued by camp, with 0 going to XanaGuides_rajout and 1 to
    /// JeremieGuides_rajout, and engager_combat runs for any camp, so other camp values get engaged
    /// without being queued.
    /// </summary>
    public void addBattleGuide(LyokoGuide a = null, bool meneur = true)
    {
        if (a.camp == 0)
        {
            XanaGuides_rajout.Add(a);
        }
        else if (a.camp == 1)
        {
            JeremieGuides_rajout.Add(a);
        }
        a.engager_combat(this);
    }

    /// <summary>
    /// Counts slots that hold an existing guide or are flagged as engaged, so a card still being
    /// engaged already counts toward the layout.
    /// </summary>
    public int GetBattleGuides_Actives(List<BattleGuide> bgL)
    {
        int total = 0;
        foreach(BattleGuide b in bgL)
        {
            if(b.doExists() || b.engagement)
            {
                total += 1;
            }
        }
        return total;
    }

    /// <summary>
    /// Each queued guide takes a free slot from its own side through BattleGuide.getFreeBattleGuide
    /// and is recorded in waitForEndAnm. Both queues are cleared only after both loops, and then
    /// both containers are resized.
    /// </summary>
    public void UpdateNbGuides()
    {
        if(debugCombatV)
        Debug.Log("UpdateNbGuides - JeremieGuides_rajout.Count: " + JeremieGuides_rajout.Count);
        //rajouter les cartes des guides fraichement engagés
        foreach (LyokoGuide a in JeremieGuides_rajout)//reord en jeremie
        {
            BattleGuide b = BattleGuide.getFreeBattleGuide(JeremieBattleGuides);
            waitForEndAnm.Add(b);
            b.assign(a);
        }
        foreach (LyokoGuide a in XanaGuides_rajout)//reord en xana
        {
            BattleGuide b = BattleGuide.getFreeBattleGuide(XanaBattleGuides);
            waitForEndAnm.Add(b);
            b.assign(a);
        }

        XanaGuides_rajout.Clear();
        JeremieGuides_rajout.Clear();

        // Only the Xana call passes suivre = true, so STEP2 runs exactly once, when the Xana
        // container's 1-second scale tween completes.
        STEP1_rescale(GetBattleGuides_Actives(JeremieBattleGuides), conteneurJeremieResize, false);
        STEP1_rescale(GetBattleGuides_Actives(XanaBattleGuides), conteneurXanaResize, true);

    }

    /// <summary>
    /// Maps the active-card count to a container scale and height. For example, 3 cards give scale
    /// 1.65 and Y 240, and 2 cards give 1.8 and Y 180. Counts of 0 and 1 share scale 2 and Y 100,
    /// and a count not listed keeps newscale at 0.
    /// </summary>
    public void STEP1_rescale(int lbgCount, RectTransform conteneur = null, bool suivre = false)
    {
        //on resize
        if(debugCombatV)
        Debug.Log(conteneur.name + " lbgCount : " +lbgCount);
        float newscale = 0f;
        switch (lbgCount)
        {
            case 0:
            case 1:
                newscale = 2f;
                break;
            case 2:
                newscale = 1.8f;
                break;
            case 3:
                newscale = 1.65f;
                break;
            case 4:
                newscale = 1.25f;
                break;
            case 5:
                newscale = 1f;
                break;
            case 6:
                newscale = 0.85f;
                break;
        }

        // The height moves over 0.5 seconds while the scale tween below takes 1 second.
        switch (lbgCount)
        {
            case 0:
            case 1:
                conteneur.transform.DOLocalMoveY(100f, 0.5f);
                break;
            case 2:
                conteneur.transform.DOLocalMoveY(180f, 0.5f);
                break;
            default:
                conteneur.transform.DOLocalMoveY(240f, 0.5f);
                break;
        }

        if (suivre)
        {
            conteneur.transform.DOScale(newscale, 1f).OnComplete(STEP2_UpdatePresenceGuides);
        }
        else
        {
            conteneur.transform.DOScale(newscale, 1f);
        }
    }

    /// <summary>
    /// Engages every slot whose guide exists but is not yet engaged, then starts T_waitAnims so
    /// updateTimer can decide when the next turn begins.
    /// </summary>
    public void STEP2_UpdatePresenceGuides()
    {
        waitForEndAnm.Clear();
        foreach (BattleGuide b in AllBattleGuides)
        {
            if (!b.engagement && b.doExists())
            {
                b.engager();
            }
        }

        T_waitAnims.Start();

    }

    /// <summary>
    /// Only scenes with a battle in progress are ticked.
    /// </summary>
    public static void updateTimers()
    {
        foreach (CombatScene cs in liste)
        {
            if (cs.combatEnCours)
            {
                cs.updateTimer();
            }
        }
    }
    /// <summary>
    /// Each tick handles, in order: the wait for revealed cards, the turn countdown, updateMaj on
    /// every slot, and the wait for eliminated cards to flip.
    /// </summary>
    void updateTimer()
    {

        if (T_waitAnims.incrementReach())
        {
            bool ok = true;
            foreach (BattleGuide b in waitForEndAnm)
            {
                if (!b.carteDevoilee)
                {
                    ok = false;
                }
            }
            if (ok)
            {
                T_waitAnims.Stop();
                ok = false;

                // If guides were queued while cards were animating, another join cycle runs first;
                // a turn launches only when both queues are empty.
                if (JeremieGuides_rajout.Count == 0 && XanaGuides_rajout.Count == 0)
                {
                    launchNewTurn();
                }
                else
                {
                    prepareNewTurn();
                }
            }
        }


        if (T_tourDeJeu.incrementReach())
        {
            timergo();
        }
        foreach (BattleGuide bg in AllBattleGuides)
        {
            bg.updateMaj();
        }

        // While any eliminated target still has its backFace hidden, the timer keeps running and
        // the check repeats on the next reach.
        if (T_waitRetournement.incrementReach())
        {
            bool ok = true;
            foreach (BattleGuide b in waitFor2_5)
            {

                if (!b.cg.backFace.activeSelf)
                {
                    ok = false;
                }
            }
            if (ok)
            {
                tourEtape2_5();
            }
        }
    }

    /// <summary>
    /// Does nothing while VarG.modePause is set. Example: the Xana side starts at tourA 5, so the
    /// fifth reach ends selection, while verifAPSelection ends it on the next reach.
    /// </summary>
    void timergo()
    {
        if (VarG.modePause == false)
        {
            tourA--;

            if (tourA <= 0 || verifAPSelection == true)
            {
                T_tourDeJeu.Stop();
                tourEtape0();
            }
        }
    }

    public void prepareNewTurn()
    {
        UpdateNbGuides();
    }

    /// <summary>
    /// Scans for the next attacker that can act. idAttaquant walks battleG_Attaquants, and when it
    /// passes the last slot the sides swap and the scan restarts at -1. i counts only rejected
    /// slots, so the scan stops after as many rejections as there are slots on both sides, and
    /// finding no attacker resets the battle.
    /// </summary>
    public void launchNewTurn()
    {
        battleG_Target.Clear();
        battleG_potentialEnemyTarget.Clear();
        battleG_potentialAllyTarget.Clear();

        int max = JeremieBattleGuides.Count + XanaBattleGuides.Count;
        int i = 0;
        bool found = false; 
        while (i < max && !found)
        {
            // On a fresh instance battleG_Attaquants is its own empty list, so the first pass
            // falls to the else branch and makes the Jeremie side attack first.
            if (battleG_Attaquants != null && battleG_Opposants != null && idAttaquant < battleG_Attaquants.Count - 1)
            {
                idAttaquant++;
                currentBattleGuide = battleG_Attaquants[idAttaquant];
                // A slot can act only if its guide exists, is not an Overv, is not named meduse,
                // has blocageATT 0 and PV above 0, and has enChute false.
                if (currentBattleGuide.doExists() && currentBattleGuide.lgType != LgTypes.Overv && currentBattleGuide.nom != "meduse" && currentBattleGuide.linkedGuide.blocageATT == 0 && currentBattleGuide.PV > 0 && !currentBattleGuide.linkedGuide.enChute)
                {
                    found = true;
                }
                else
                {
                    i++;
                }
            }
            else
            {
                if (battleG_Attaquants == JeremieBattleGuides)
                {
                    battleG_Attaquants = XanaBattleGuides;
                    battleG_Opposants = JeremieBattleGuides;
                }
                else
                {
                    battleG_Attaquants = JeremieBattleGuides;
                    battleG_Opposants = XanaBattleGuides;
                }
                idAttaquant = -1;

            }
        }
        if(found)
        {
            // The guide of each non-recyclable slot is set to wait, then only the chosen attacker
            // calls startBattleTurn.
            foreach (BattleGuide bg in JeremieBattleGuides)
            {
                if(!bg.recyclable)
                bg.linkedGuide.attendsBattleTurn = true;
            }
            foreach (BattleGuide bg in XanaBattleGuides)
            {
                if (!bg.recyclable)
                    bg.linkedGuide.attendsBattleTurn = true;
            }
            currentBattleGuide.linkedGuide.startBattleTurn();
            if (debugCombatV)
                Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>TOUR de " + currentBattleGuide.nom + "-(idAttaquant:" + idAttaquant);

            // A Jeremie-side guide keeps its defense stance until its own next turn, when it is
            // dropped here.
            if (battleG_Attaquants == JeremieBattleGuides)
            {
                currentBattleGuide.ModeDefense = false;
            }
            majModificateurs();
            verifAPSelection = false;
            // Each turn starts with the basic attack selected; the Xana side still has 0 when
            // targetFromIA runs below, which sends it through targetRandom.
            typeCombatSelection = 0;
            MSG.aff2(MSG.getWord("debutCombat") + " " + currentBattleGuide.nom);

            currentBattleGuide.moveToDuel();
            tourA = 100;
            
            float newSpeed = 100;

            // The Xana side gets tourA 5 and a speed of Mathf.FloorToInt(0.1f) = 0; the Jeremie
            // side uses the speed stored for the current difficulty.
            if (battleG_Attaquants == XanaBattleGuides)
            {
                newSpeed = 0.1f;
                tourA = 5;
            }
            else
            {
                newSpeed = VarG.difficultyVitesseTimers[VarG.difficultyLEVEL];
            }
            T_tourDeJeu.setSpeed(Mathf.FloorToInt(newSpeed));
            T_tourDeJeu.Start();
            finDeTourActive = false;

            // Only existing guides can be targets, and the attacker is left out of the ally list.
            foreach (BattleGuide bgO in battleG_Opposants)
            {
                if (bgO.doExists())
                {
                    battleG_potentialEnemyTarget.Add(bgO);
                }
            }

            foreach (BattleGuide bgA in battleG_Attaquants)
            {
                if (bgA.doExists() && bgA != currentBattleGuide)
                {
                    battleG_potentialAllyTarget.Add(bgA);
                }
            }

            // The Xana side chooses at once; the Jeremie side waits for targetFromComCard or for
            // the countdown.
            if (battleG_Attaquants == XanaBattleGuides)
            {
                targetFromIA();//send attack
            }

        }
        else
        {
            razDuCombat();
        }
    }

    /// <summary>
    /// Adds the chosen card to the target list that launchNewTurn emptied, then moves on to
    /// tourEtape0.
    /// </summary>
    public void targetFromComCard(BattleGuide bg)
    {
        if (debugCombatV)
            Debug.Log("targetFromComCard");
        battleG_Target.Add(bg);//we feed the cards
        tourEtape0();
    }

    /// <summary>
    /// Dispatches on typeCombatSelection. Type 3 then picks by the attacker's name: yumi targets
    /// allies, aelita and odd target everyone, and ulrich targets one enemy. A Jeremie-side
    /// LyokoGuerrier then has its special attack reset through LyokoGuerrier.getByName.
    /// </summary>
    public void targetFromIA()
    {
        if (debugCombatV)
            Debug.Log("targetFromIA");
        ciblageAmi = false;
        if (typeCombatSelection == 0/*random*/)
        {
            targetRandom();
        }
        else if (typeCombatSelection == 1/*powerful*/)
        {
            targetMostPowerful();
        }
        else if (typeCombatSelection == 2/*everybody*/)
        {
            targetEverybody();
        }

        if (typeCombatSelection == 3/*ally*/)
        {
            if (currentBattleGuide.nom == "yumi")
            {
                targetAllies();
            }
            else if (currentBattleGuide.nom == "aelita" || currentBattleGuide.nom == "odd")
            {
                targetEverybody();
            }
            else if (currentBattleGuide.nom == "ulrich")
            {
                targetMostPowerful();
            }

            if (battleG_Attaquants == JeremieBattleGuides)
            {
                if (currentBattleGuide.lgType == LgTypes.LyokoGuerrier)
                {
                    LyokoGuerrier.getByName(currentBattleGuide.nom).razAttaqueSpeciale();
                }
            }
        }

        tourEtape0();
    }

    /// <summary>
    /// Adds every existing ally except Overv slots and the attacker, and sets ciblageAmi, which
    /// tourEtape0 reads to skip the versus step.
    /// </summary>
    void targetAllies()
    {
        if (debugCombatV)
            Debug.Log("targetAllies");
        foreach (BattleGuide bg in battleG_Attaquants)
        {
            if (bg.doExists() && bg.lgType != LgTypes.Overv && bg != currentBattleGuide)
            {
                battleG_Target.Add(bg);
            }
        }
        ciblageAmi = true;
    }

    /// <summary>
    /// Copies the enemy list rather than sharing it, so the Overv swap in tourEtape0 leaves
    /// battleG_potentialEnemyTarget untouched.
    /// </summary>
    public void targetEverybody()
    {
        typeCombatSelection = 2;
        if (debugCombatV)
            Debug.Log("targetEverybody");
        battleG_Target = new List<BattleGuide>(battleG_potentialEnemyTarget);
        tourEtape0();
    }

    /// <summary>
    /// Takes the first entry of battleG_potentialEnemyTarget, the lowest-index existing opposing
    /// slot; that list must not be empty.
    /// </summary>
    void targetMostPowerful()
    {
        typeCombatSelection = 1;
        if (debugCombatV)
            Debug.Log("targetMostPowerful");
        battleG_Target.Add(battleG_potentialEnemyTarget[0]);
    }

    /// <summary>
    /// These compare the slot counts of each side's list, not the guides still alive. Example: 2
    /// attacking slots against 4 gives 3 &lt; 4, so needMassiveAttack is true; 3 against 4 makes
    /// only needPowerfulAttack true.
    /// </summary>
    bool needPowerfulAttack()
    {
        if (battleG_Attaquants.Count < battleG_Opposants.Count)
        {
            return true;
        }
        return false;
    }
    bool needMassiveAttack()
    {
        if (battleG_Attaquants.Count + 1 < battleG_Opposants.Count)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A lone enemy is always picked. Otherwise, the Xana side first tries an attack on everyone if
    /// it is outnumbered by two slots and verifierAP(2) passes. Failing that, it tries a
    /// single-target attack if it is outnumbered at all and verifierAP(1) passes, and if neither
    /// applies it makes a uniform pick. Integer Random.Range excludes its upper bound, so result is
    /// always a valid index.
    /// </summary>
    void targetRandom()
    {
        if (battleG_potentialEnemyTarget.Count == 1)
        {
            battleG_Target.Add(battleG_potentialEnemyTarget[0]);
        }
        else
        {
            int result = 0;
            if (battleG_Attaquants == XanaBattleGuides)
            {
                if (needMassiveAttack() && currentBattleGuide.linkedGuide.verifierAP(2))
                {//parmi tous
                    typeCombatSelection = 1;
                    targetEverybody();
                }
                else if (needPowerfulAttack() && currentBattleGuide.linkedGuide.verifierAP(1))
                {//le plus blessé
                    typeCombatSelection = 2;
                    targetMostPowerful();
                }
                else
                {
                    result = Random.Range(0, battleG_potentialEnemyTarget.Count);
                    if (debugCombatV)
                        Debug.Log("targetRandom : cible choisie : " + result);
                    battleG_Target.Add(battleG_potentialEnemyTarget[result]);
                }

            }
            else
            {
                result = Random.Range(0, battleG_potentialEnemyTarget.Count);
                if (debugCombatV)
                    Debug.Log("targetRandom : cible choisie : " + result);
                battleG_Target.Add(battleG_potentialEnemyTarget[result]);
            }
        }
    }

    /// <summary>
    /// Stops the countdown, then positions each target; an empty target list is only logged, and
    /// the loop below then does nothing.
    /// </summary>
    public void tourEtape0()
    {
        T_tourDeJeu.Stop();

        //on recheck la target 
        if (debugCombatV)
            Debug.Log(">>>>>>>>>>>tourEtape0");
        if (battleG_Target.Count > 0)
        {
            if (debugCombatV)
                Debug.Log("target count is OK :" + battleG_Target.Count);
        }
        else
        {
            Debug.LogError("erreur dans le choix de la target");
        }
        currentBattleGuide.linkedGuide.isAttacking = true;
        //on determine ici si la target est tjr valide, sinon on repete la boucle de targetting

        bool toggleForVeh = false;

        for (int i = 0; i < battleG_Target.Count; i++)
        {
            BattleGuide bg = battleG_Target[i];
            //tout vehicule viser en targetAI
            if (!toggleForVeh && battleG_Attaquants == XanaBattleGuides && bg.lgType != LgTypes.Overv && isThereOverV_inBattle())
            {
                int random = Random.Range(0, 100);
                if (tourA > VarG.chanceAtkVehicule.Count -1 || random > VarG.chanceAtkVehicule[tourA] )
                {
                    foreach (BattleGuide b in AllBattleGuides)
                    {
                        if (b.lgType == LgTypes.Overv)
                        {
                            bg = battleG_Target[i] = b;
                            toggleForVeh = true;
                            break;
                        }
                    }
                }
            }


            //si on cible un allié
            if (ciblageAmi)//cibler un allié
            {
                if (battleG_Attaquants == JeremieBattleGuides)
                {
                    bg.cg.transform.DOMoveX(JeremiePosBig.position.x, vitesseTransition);
                }
                else if (battleG_Attaquants == XanaBattleGuides)
                {
                    bg.cg.transform.DOMoveX(XanaPosBig.position.x, vitesseTransition);
                }
            }
            else if (battleG_Target.Count > 1)
            {
                if (battleG_Attaquants == JeremieBattleGuides)
                {
                    bg.cg.transform.DOMoveX(XanaPosBig.position.x, vitesseTransition);
                }
                else if (battleG_Attaquants == XanaBattleGuides)
                {
                    bg.cg.transform.DOMoveX(JeremiePosBig.position.x, vitesseTransition);
                }

            }
            else
            {
                bg.moveToDuel();
            }
        }

        // Targeting allies skips the versus animation and applies effects at once.
        if (ciblageAmi)
        {
            tourEtape1();
        }
        else
        {
            versusTxt.gameObject.SetActive(true);
            versusTxt.anim.Play("versusAppear");
        }
    }

    /// <summary>
    /// Computes and applies damage for the selected attack, charges its AP and shows its name.
    /// baseAttack is indexed by typeCombatSelection, so a special (type 3) deals 0 base damage and
    /// acts only through its side effects.
    /// </summary>
    public void tourEtape1()
    {
        if (debugCombatV)
            Debug.Log(">>>>>>>>>>>tourEtape1");
        //on prépare les dégats, selon attaque speciale ou non, cout en AP
        List<float> baseAttack = new List<float>();
        baseAttack.AddMany(new float[] { 50, 100, 50, 0 });

        float dmgBase = baseAttack[typeCombatSelection];

        // The aelita and odd specials enter defense mode and heal 10 PV, capped at 100, so 95
        // becomes 100.
        if (typeCombatSelection == 3)
        {
            if (currentBattleGuide.nom == "aelita" || currentBattleGuide.nom == "odd")
            {
                currentBattleGuide.ModeDefense = true;
                if (currentBattleGuide.PV < 100)
                {
                    currentBattleGuide.PV += 10;
                    if(currentBattleGuide.PV > 100)
                    {
                        currentBattleGuide.PV = 100;
                    }
                }
                currentBattleGuide.correspondanceAP_PV();
            }
        }

        majModificateurs();

        float degats = 0f;
        foreach (BattleGuide bg in battleG_Target)//on regarde quelle cible a defendu et on monte le bonus en consequence
        {
            // Example: base 50, ATT 20 and DEF 10 give 100 damage before any reduction.
            degats = dmgBase * currentBattleGuide.ATT / bg.DEF;

            // A defending target takes no damage as aelita and a third of it otherwise. A
            // defending odd takes half, and the attacker loses a quarter of the original damage
            // but keeps at least 1 PV: 60 becomes 30 on odd, and the attacker loses 15.
            if (bg.ModeDefense)
            {
                if (bg.nom == "aelita")
                {
                    degats = 0;
                }
                else if (bg.nom == "odd")
                {
                    degats /= 2;
                    currentBattleGuide.PV -= Mathf.FloorToInt(degats / 2);
                    if (currentBattleGuide.PV <= 0)
                    {
                        currentBattleGuide.PV = 1;
                    }
                }
                else
                {
                    degats /= 3;
                }
            }
            //valeurs exceptionnelles des persos
            if (bg.adnState == 1)
            {
                // A target with adnState 1 takes two thirds of the damage, so 30 becomes 20.
                degats /= 1.5f;
            }
            // A hit that would leave 5 PV or less is lethal, and so is any hit on an Overv: 40 PV
            // hit for 36 drops to 0 instead of 4. Otherwise the damage is floored before it is
            // subtracted, so 12.7 removes 12.
            if (degats > 0 && bg.PV - degats <= 5)
            {
                bg.PV = 0;
            }
            if (degats > 0 && bg.lgType == LgTypes.Overv)
            {
                bg.PV = 0;
            }
            if (bg.PV - degats <= 0)
            {
                bg.PV = 0;
            }
            else
            {
                bg.PV -= Mathf.FloorToInt(degats);
            }

            // Specials set the target's blocageATT: 6 for ulrich, 4 for block and 2 for a
            // Xana-side william.
            if (typeCombatSelection == 3 && currentBattleGuide.nom == "ulrich")
            {
                bg.blocageATT = 6;
            }
            if (typeCombatSelection == 3 && currentBattleGuide.nom == "block")
            {
                bg.blocageATT = 4;
            }
            if (typeCombatSelection == 3 && currentBattleGuide.nom == "william" && currentBattleGuide.camp == 0)
            {
                bg.blocageATT = 2;
            }
            // The yumi special gives each ally target 2 AP, capped at 8, so 7 becomes 8.
            if (typeCombatSelection == 3 && currentBattleGuide.nom == "yumi")
            {
                if(debugCombatV)
                    Debug.Log("GAIN AP POUR " + bg.nom);
                bg.AP += 2;
                if (bg.AP > 8)
                {
                    bg.AP = 8;
                }
            }

            bg.correspondanceAP_PV();

            // A clone_polymorphe at 20 PV or less with the AP the difficulty requires takes the
            // attacker's form, pays 4 AP and returns to 100 PV, even if this hit just brought it
            // to 0.
            if (bg.nom == "clone_polymorphe" && bg.PV <= 20 && bg.AP >= VarG.coutPolymorphage[VarG.difficultyLEVEL])
            {
                if (debugCombatV)
                    Debug.Log("////////////////////////////////////////////////////////////polymorphage en " + currentBattleGuide.nom);
                bg.linkedGuide.polymorpher(currentBattleGuide.nom);
                bg.AP -= 4;
                bg.PV = 100;
            }
            bg.correspondanceAP_PV();
        }
        if (debugCombatV)
            Debug.Log("typeCombatSelection " + typeCombatSelection + " // new AP for " + currentBattleGuide.nom + " : " + currentBattleGuide.AP);
        // Basic attacks are free; types 1 to 3 cost the AP found in the difficulty table at that
        // type's index.
        if (typeCombatSelection == 1 || typeCombatSelection == 2 || typeCombatSelection == 3)
        {
            currentBattleGuide.AP -= VarG.difficultyAtk[VarG.difficultyLEVEL].parametres[typeCombatSelection];
        }
        currentBattleGuide.correspondanceAP_PV();


        // A clone_polymorphe reads attack names from its current form.
        if (currentBattleGuide.nom == "clone_polymorphe")//txt correction
        {
            attackTxt.aff(BattletxtType.attackName,RefLyokoLife.get(currentBattleGuide.polymorphisme).attaquesListe[typeCombatSelection]);
        }
        else
        {
            attackTxt.aff(BattletxtType.attackName,RefLyokoLife.get(currentBattleGuide.nom).attaquesListe[typeCombatSelection]);
        }
    }

    /// <summary>
    /// Collects targets that still exist with PV at 0 or below, eliminates them and waits on
    /// T_waitRetournement until their cards flip. With none, or when allies were targeted, it goes
    /// straight to tourEtape2_5.
    /// </summary>
    public void tourEtape2()
    {
        if (debugCombatV)
            Debug.Log(">>>>>>>>>>>tourEtape2");
        finDeTourActive = true;
        waitFor2_5.Clear();

        if (!ciblageAmi)
        {
            foreach (BattleGuide b in battleG_Target)
            {
                if (b.doExists() && b.PV <= 0)
                {
                    waitFor2_5.Add(b);
                }
            }
        }
        if (waitFor2_5.Count >= 1)
        {
            foreach (BattleGuide b in waitFor2_5)
            {
                b.eliminer();
            }
            T_waitRetournement.Start();
        }
        else
        {
            tourEtape2_5();
        }
    }

    /// <summary>
    /// Returns every card to its slot and plays the exit animations. Targets without PV go back as
    /// dying, with the second flag true only when the opposing side is the Jeremie list.
    /// </summary>
    public void tourEtape2_5()
    {
        if (debugCombatV)
            Debug.Log(">>>>>>>>>>>tourEtape2_5");
        T_waitRetournement.Stop();
        // The attacker waits again like every other guide until the next launchNewTurn.
        currentBattleGuide.linkedGuide.isAttacking = false;
        currentBattleGuide.linkedGuide.attendsBattleTurn = true;
        foreach (BattleGuide bg in battleG_Target)
        {
            bg.removeFromDuel();
            if (bg.PV <= 0)
            {
                if (battleG_Opposants == JeremieBattleGuides)
                {
                    bg.moveBackToOriginalPos(true, true);//Dying ennemy
                }
                else
                {
                    bg.moveBackToOriginalPos(true, false);//Dying ennemy
                }
            }
            else
            {
                bg.moveBackToOriginalPos();
            }
        }
        currentBattleGuide.moveBackToOriginalPos();


        attackTxt.GetComponent<Animator>().Play("battleTxtDisappear");
        versusTxt.anim.Play("versusDisappear");
    }

    /// <summary>
    /// Counts existing guides per side. An empty side ends the battle with a draw, a victory when
    /// the Xana side is empty, or a defeat when the Jeremie side is empty; otherwise the join cycle
    /// runs before the next turn.
    /// </summary>
    public void tourEtape3()
    {
        if (debugCombatV)
            Debug.Log("TOURetape3");
        currentBattleGuide.linkedGuide.set_superVitesse(100);

        int nbguidesVivantsXanas = 0;
        int nbguidesVivantsJeremis = 0;

        foreach (BattleGuide b in XanaBattleGuides)
        {
            if (b.doExists())
            {
                nbguidesVivantsXanas += 1;
            }

        }
        foreach (BattleGuide b in JeremieBattleGuides)
        {
            if (b.doExists())
            {
                nbguidesVivantsJeremis += 1;
            }

        }
        if (nbguidesVivantsXanas == 0 || nbguidesVivantsJeremis == 0)
        {
            generalTxt.gameObject.SetActive(true);
            if (nbguidesVivantsXanas == 0 && nbguidesVivantsJeremis == 0)
            {
                generalTxt.aff(BattletxtType.egalite);
            }
            else if (nbguidesVivantsXanas == 0)
            {
                generalTxt.aff(BattletxtType.victoire);
            }
            else if (nbguidesVivantsJeremis == 0)
            {
                generalTxt.aff(BattletxtType.defaite);
            }


        }
        else
        {
            prepareNewTurn();
        }
    }

    /// <summary>
    /// Runs after a result has been shown: the scene is reset before actionCombat.fermer is called.
    /// </summary>
    public void afterResultAnim()
    {
        razDuCombat();
        actionCombat.fermer();
    }

    /// <summary>
    /// Performs a reset that razImprevue deferred and reports whether one happened.
    /// </summary>
    bool isThereRAZ()
    {
        if (attenteRaz)
        {
            if (debugCombatV)
                Debug.Log("RAZattente! peut être la cause de bugs, notamment lors de la destruction du aux pièges de carthage ou a une raz trop..prompte");
            razDuCombat();
            attenteRaz = false;
            return true;
        }
        return false;
    }

    void razImprevue()
    {
        if (debugCombatV)
            Debug.Log("RAZIMPREVUE///////////////////////////////////////////////////////////////////////");
        attenteRaz = true;
    }

    /// <summary>
    /// Guarded by combatEnCours, so repeated calls do nothing. Slots are released through
    /// razAfterBattle, guides still queued for a card end their combat, and all three timers stop
    /// so updateTimer cannot resume a turn. battleG_Attaquants keeps pointing at the last attacking
    /// side.
    /// </summary>
    public void razDuCombat()
    {
        if (debugCombatV)
            Debug.Log("RAZcombat");
        if(combatEnCours)
        {
            foreach (BattleGuide b in JeremieBattleGuides)
            {
                b.razAfterBattle();
            }
            foreach (BattleGuide b in XanaBattleGuides)
            {
                b.razAfterBattle();
            }
            foreach (LyokoGuide a in JeremieGuides_rajout) { a.terminer_combat(); }
            foreach (LyokoGuide a in XanaGuides_rajout) { a.terminer_combat(); }
            JeremieGuides_rajout.Clear();
            XanaGuides_rajout.Clear();
            actionCombat.recyclable = true;
            combatEnCours = false;

            T_waitRetournement.Stop();
            T_waitAnims.Stop();
            T_tourDeJeu.Stop();
            battleG_Target.Clear();
            idAttaquant = -1;
            vagueMonstresRameutés = false;
            finDeTourActive = false;
            ciblageAmi = false;


            camPivotObj.gameObject.SetActive(false);
            camCards.gameObject.SetActive(false);

            actionCombat.graph.battleZone.raz();
            gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// Forces a reset and also drops any deferred reset.
    /// </summary>
    public void deleteAllCombats()
    {
        if (debugCombatV)
            Debug.Log("suppression radicale de tout les combats");
        razDuCombat();
        attenteRaz = false;
    }

    public void majModificateurs()
    {
    }

    /// <summary>
    /// True as soon as any slot on either side has lgType Overv.
    /// </summary>
    bool isThereOverV_inBattle()
    {
        bool value = false;
        foreach (BattleGuide b in AllBattleGuides)
        {
            if (b.lgType == LgTypes.Overv)
            {
                value = true;
                break;
            }
        }
        return value;
    }

}
