/*
 * Runs typed console commands. clavierCMD matches the exact command text and either shows a fixed
 * reply or drives game systems through the static ActionsF, Camps, VarG, LyokoGuide and Tour hooks
 * to spawn, virtualize, kill, heal or reset things. Most action commands need VarG.debug. A few
 * also accept VarG.debugBETA, and one is refused during a mission. A gated command whose flag is
 * off calls affErreur instead. Text that matches no case falls out of the switch and nothing
 * happens, not even the error message.
 */
using UnityEngine;

public class OtherCommands : MonoBehaviour
{

    /// <summary>
    /// Matching is exact and case-sensitive, because a C# string switch compares ordinally, so
    /// "Debug" or " debug" reaches no case. Callers must pass the text already normalized. Every
    /// case ends in break, so one call runs at most one command.
    /// </summary>
    public static void clavierCMD(string cmd)
    {
        switch (cmd)
        {
            // Allowed only while VarG.ModeMission is false; during a mission the command is
            // reported as refused.
            case "justthisonceeverybodylives":
                if (!VarG.ModeMission) { ActionsF.liaison.execution(true); }
                else { affErreur(); }
                break;
            // One of the few commands that also opens under VarG.debugBETA, not only under
            // VarG.debug.
            case "debug":
                if (VarG.debug || VarG.debugBETA) { ActionsF.debug.execution(true); }
                else { affErreur(); }
                break;
            // Unlike "debug", this one needs full VarG.debug; debugBETA alone is refused.
            case "legend":
                if (VarG.debug) { ActionsF.legend.execution(true); }
                else { affErreur(); }
                break;
            // From here down to "groscaramelmou", commands only print fixed text through MSG.aff2
            // and check no flag. Stacked case labels let several spellings share one reply.
            case "dontblink":
            case "don'tblink":
                MSG.aff2("don't ever blink, blink and you're dead");
                break;
            case "dennoucoil":
            case "dennocoil":
                MSG.aff2("me saatchi");
                break;
            case "capaldi":
                MSG.aff2("malcom tucker");
                break;
            case "master":
                MSG.aff2("regenerate!");
                break;
            case "missy":
                MSG.aff2("come to paradise?");
                break;
            case "torchwood":
                MSG.aff2("poor ianto...");
                break;
            case "jackharkness":
            case "harkness":
                MSG.aff2("hello handsome!");
                break;
            case "sweetheart":
                MSG.aff2("It's Gwen, not sweetheart. One syllable, I'm sure you can manage it.");
                break;
            case "rassilon":
                MSG.aff2("james bond?");
                break;
            case "twelfth":
            case "twelve":
                MSG.aff2("shut up!");
                break;
            case "silencewillfall":
                MSG.aff2("silence must fall would be a better translation");
                break;
            case "rory":
                MSG.aff2("the man who dies again and again");
                break;
            case "pond":
                MSG.aff2("come along!");
                break;
            case "brilliant":
                MSG.aff2("doctor who: a brilliant game?");
                break;
            case "geronimo":
                MSG.aff2("come along pond!");
                break;
            case "fantastic":
                MSG.aff2("allons-y!");
                break;
            case "amicool":
                MSG.aff2("of course you are...");
                break;
            case "exterminate":
                MSG.aff2("delete!");
                break;
            case "dalek":
                MSG.aff2("exterminate!");
                break;
            case "tardis":
                MSG.aff2("shut up and bring me to the stars!");
                break;
            case "bigbadwolf":
                MSG.aff2("rose? is that you?");
                break;
            case "kidneys":
                MSG.aff2("i don't like the color");
                break;
            case "rose":
                MSG.aff2("tyler ?");
                break;
            case "clara":
                MSG.aff2("who?");
                break;
            case "oswin":
                MSG.aff2("oswald");
                break;
            case "doctor":
                MSG.aff2("who?");
                break;
            case "doctorwho":
                MSG.aff2("trapped in that computer obvisouly");
                break;
            case "river":
            case "riversong":
            case "melodypond":
            case "melody":
                MSG.aff2("hello sweetie!");
                break;
            case "screwdriver":
                MSG.aff2("it doesn't work on wood");
                break;
            case "raggedyman":
                MSG.aff2("goodbye!");
                break;
            case "gravityfalls":
                MSG.aff2("stan?");
                break;
            case "stan":
                MSG.aff2("I need all those journals");
                break;
            case "dipper":
                MSG.aff2("where's mabel?");
                break;
            case "mabel":
                MSG.aff2("where's dipper?");
                break;
            case "leonardnimoy":
                MSG.aff2("rip");
                break;
            case "startrek":
                MSG.aff2("live long and prosper");
                break;
            case "stargate":
                MSG.aff2("one more season!");
                break;
            case "starwars":
                MSG.aff2("wait till episodes 8 & 9!");
                break;
            case "lyokowanderer":
                MSG.aff2("google it now!");
                break;
            case "her":
                MSG.aff2("such a fascinating movie...");
                break;

            case "groscaramelmou":
                MSG.aff2("bien tenté Jérémie - mais celle là, je l'ai désactivé...");
                break;

            // The gated debug commands start here. Each checks VarG.debug and otherwise calls
            // affErreur. The two numbers passed to attaquerTour are fixed.
            case "attaquer":
                if (VarG.debug) { Camps.xana.attaquerTour(26, 0); }
                else { affErreur(); }
                break;
            // openall calls ActionsF.executeAll, the counterpart of ActionsF.closeAll used by
            // closeall just below.
            case "openall":
                if (VarG.debug) { ActionsF.executeAll(); }
                else { affErreur(); }
                break;
            case "closeall":
                if (VarG.debug) { ActionsF.closeAll(); }
                else { affErreur(); }
                break;
            // Opens rvlp first and then calls gestionRetour(false, 5) on it, so the return
            // handling acts on an action that is already open.
            case "retour":
                if (VarG.debug) { ActionsF.rvlp.execution(true); ActionsF.rvlp.gestionRetour(false, 5); }
                else { affErreur(); }
                break;
            // Prepares decryption in order: inhibitors are disabled on every tower in Tour.liste,
            // then both camps send 70 energy to tower 0's energy profile. The jeremie transfer
            // happens before the decryption action opens, and the xana transfer after it.
            case "journal":
                if (VarG.debug)
                {
                    foreach (Tour tour in Tour.liste) { tour.desactiverInhibiteurs(); }
                    Camps.jeremie.energieMANAGER.sendTo(Tour.getByID(0).energieProfile, 70);

                    ActionsF.journalDecrypt.execution(true);
                    // Assigned after execution(true), so 70 overrides whatever rate opening the
                    // action left.
                    ActionsF.journalDecrypt.decryptageTaux = 70;

                    Camps.xana.energieMANAGER.sendTo(Tour.getByID(0).energieProfile, 70);
                }
                else { affErreur(); }
                break;
            case "harceler":
                if (VarG.debug) { Camps.xana.tentativeHarcelerHeros(); }
                else { affErreur(); }
                break;
            case "bug":
                if (VarG.debug)
                {
                    // Fires five anomaly runs in a row, one for each test tag.
                    ActionsAnomalie.executionMultiple("test");
                    ActionsAnomalie.executionMultiple("test1");
                    ActionsAnomalie.executionMultiple("test2");
                    ActionsAnomalie.executionMultiple("test3");
                    ActionsAnomalie.executionMultiple("test4");
                }
                else { affErreur(); }
                break;
            case "raz":
                break;
            case "skid":
                if (VarG.debug)
                {
                }
                else { affErreur(); }
                break;
            case "fermer":
                if (VarG.debug)
                {
                }
                else { affErreur(); }
                break;
            case "clef":
                if (VarG.debug)
                {
                }
                else { affErreur(); }
                break;
            case "gagner":
            case "win":
                if (VarG.debug)
                {
                }
                else { affErreur(); }
                break;
            case "debugmer":
                // Toggles the flag, so entering the command twice restores the original value.
                if (VarG.debug) { VarG.initDebugMer = !VarG.initDebugMer; }
                else { affErreur(); }
                break;
            case "limites":
                if (VarG.debug)
                {
                    // The territory is set to carthage even though the four guides spawn at the
                    // "limite" points of other sectors; odd and yumi share the montagne point. The
                    // map then opens, and only the first locstart, on ulrich, passes true.
                    GameScene.gVirtData.territoire = VarG.carthage;
                    LyokoGuide.create("ulrich", CRDManager.c("desert", "limite"), 0);
                    LyokoGuide.create("aelita", CRDManager.c("foret", "limite"), 0);
                    LyokoGuide.create("yumi", CRDManager.c("montagne", "limite"), 0);
                    LyokoGuide.create("odd", CRDManager.c("montagne", "limite"), 0);
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("ulrich"), true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("odd"), false);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("aelita"), false);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("yumi"), false);
                }
                else { affErreur(); }
                break;
            case "ulrich":
                if (VarG.debug)
                {
                    // Spawns one warrior and centres the map on it. The territory is set first,
                    // then the guide is created, and only then does locstart look up coordinates
                    // by the warrior's name.
                    GameScene.gVirtData.territoire = VarG.carthage;
                    LyokoGuide.create("ulrich", CRDManager.c("carthage", "arena"), 0);
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("ulrich"), true);
                }
                else { affErreur(); }
                break;
            case "yumi":
                if (VarG.debug)
                {
                    GameScene.gVirtData.territoire = VarG.montagne;
                    LyokoGuide.create("yumi", CRDManager.c("montagne", "tour1"), 0);
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("yumi"), true);
                }
                else { affErreur(); }
                break;
            case "heal":
                if (VarG.debug)
                {
                    // Only virtualized warriors are touched. Each gets PV 100 and AP 8, and the
                    // refill animations play only when its guide has a com card, which is looked
                    // up through numero_Ca.
                    foreach (LyokoGuerrier lg in LyokoGuerrier.liste)
                    {
                        if (lg.isVirt())
                        {
                            lg.getGuide().PV = 100;
                            if (lg.getGuide().hasComCarte()) { ActionsComCarte.getByID(lg.getGuide().numero_Ca).AnimregainPV(); }
                            lg.getGuide().AP = 8;
                            if (lg.getGuide().hasComCarte()) { ActionsComCarte.getByID(lg.getGuide().numero_Ca).AnimregainAP(); }
                        }
                    }
                }
                else { affErreur(); }
                break;
            case "gameover":
                if (VarG.debug)
                {
                    // Ends the game directly with an empty message string.
                    GameScene.gameOver(string.Empty, true, false);
                }
                else { affErreur(); }
                break;
            case "yumiv":
                if (VarG.debug)
                {
                }
                else { affErreur(); }
                break;
            case "etape":
                if (VarG.debug)
                {
                }
                else { affErreur();}
                break;
            case "detruire":
                if (VarG.debug)
                {
                    VarG.MV_lyoko.detruire(false);
                }
                else { affErreur(); }
                break;
            // The create/detruire cases come in pairs whose last letter picks the sector: d is
            // desert, c carthage, m montagne and f foret. Each opens the virtual map, points it at
            // that sector with locstart(..., false), then builds or destroys the sector.
            case "created":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("desert"), false);
                    VarG.desert.create(false);
                }
                else { affErreur(); }
                break;
            case "detruired":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("desert"), false);
                    VarG.desert.detruire(false, null);
                }
                else { affErreur(); }
                break;
            case "createc":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("carthage"), false);
                    VarG.carthage.create(false);
                }
                else { affErreur(); }
                break;
            case "detruirec":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("carthage"), false);
                    VarG.carthage.detruire(false, null);
                }
                else { affErreur(); }
                break;
            case "createm":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("montagne"), false);
                    VarG.montagne.create(false);
                }
                else { affErreur(); }
                break;
            case "detruirem":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("montagne"), false);
                    VarG.montagne.detruire(false, null);
                }
                else { affErreur(); }
                break;
            case "createf":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("foret"), false);
                    VarG.foret.create(false);
                }
                else { affErreur(); }
                break;
            case "detruiref":
                if (VarG.debug)
                {
                    ActionsF.carteVirtuelle.execution(true);
                    ActionsF.carteVirtuelle.locstart(CRDManager.c("foret"), false);
                    VarG.foret.detruire(false, null);
                }
                else { affErreur(); }
                break;
            case "hopperencrypt":
                if (VarG.debug) { ActionsF.hopperEncrypt.execution(true); }
                else { affErreur(); }
                break;
            case "decrypte":
                // Unlike "journal", rate 100 and tower 0 are set before execution(true) runs.
                if (VarG.debug) { ActionsF.journalDecrypt.decryptageTaux = 100; ActionsF.journalDecrypt.tourDecryptage_IDuniv = 0;  ActionsF.journalDecrypt.execution(true); }
                else { affErreur(); }
                break;
            case "inconscient":
                if (VarG.debug)
                {
                    foreach (LyokoGuerrier LG in LyokoGuerrier.liste)
                    {
                        // The T_Inconscient check skips warriors that are already unconscious, so
                        // repeating the command does not restart them. Only virtualized warriors
                        // are affected.
                        if (LG.isVirt() && !LG.T_Inconscient.IsRunning()) { LG.rendreInconscient(1, 30f); }
                    }
                }
                else { affErreur(); }
                break;
            case "reveil":
                if (VarG.debug)
                {
                    foreach (LyokoGuerrier LG in LyokoGuerrier.liste)
                    {
                        // Mirror of "inconscient": only virtualized warriors whose unconsciousness
                        // timer is running are woken.
                        if (LG.isVirt() && LG.T_Inconscient.IsRunning()) { LG.reveiller(); }
                    }
                }
                else { affErreur(); }
                break;
            case "6":
                if (VarG.debug)
                {
                    VarG.ulrich.set_ADN_state(1, false);
                    VarG.odd.set_ADN_state(2, false);
                    VarG.aelita.set_ADN_state(3, false);
                    VarG.yumi.set_ADN_state(5, false);
                }
                else { affErreur(); }
                break;
            case "poly":
                if (VarG.debug)
                {
                    // Nothing is spawned unless ulrich is virtualized, because the clone is placed
                    // at ulrich's coordinates.
                    if (VarG.ulrich.isVirt()) { LyokoGuide.create("clone_polymorphe", CRDManager.c("ulrich"), 0); }
                }
                else { affErreur(); }
                break;
            case "7":
                if (VarG.debug)
                {
                    ActionsF.marabounta.execution(true);
                    ActionsF.scannerIndiv.execution(true);
                }
                else { affErreur(); }
                break;
            case "8":
                if (VarG.debug)
                {
                    ActionsF.cryptoSmasher.execution(true);
                }
                else { affErreur(); }
                break;
            case "9":
                if (VarG.debug)
                {
                    // All three scan cards are opened before any is loaded. They then receive
                    // aelita, odd and ulrich, in that order.
                    ActionsF.carteScannDiffer0.execution(true);
                    ActionsF.carteScannDiffer1.execution(true);
                    ActionsF.carteScannDiffer2.execution(true);
                    ActionsF.carteScannDiffer0.charger(VarG.aelita);
                    ActionsF.carteScannDiffer1.charger(VarG.odd);
                    ActionsF.carteScannDiffer2.charger(VarG.ulrich);
                }
                else { affErreur(); }
                break;
            case "frontend":
                if (VarG.debug)
                {
                    // Stops erasure only on warriors whose frontier profile has it active.
                    foreach (LyokoGuerrier LG in LyokoGuerrier.liste) { if (LG.frontiereProfil.effacementActif) { LG.frontiereProfil.stopEffacement(); } }
                }
                else { affErreur(); }
                break;
            case "monstres":
                // Also allowed under debugBETA. Spawns four monsters at montagne tower points, two
                // of them frolion.
                if (VarG.debug || VarG.debugBETA)
                {
                    LyokoGuide.create("kankrelat", CRDManager.c("montagne", "tour1"), 3);
                    LyokoGuide.create("frolion", CRDManager.c("montagne", "tour5"), 1);
                    LyokoGuide.create("megatank", CRDManager.c("montagne", "tour6"), 1);
                    LyokoGuide.create("frolion", CRDManager.c("montagne", "tour9"), 1);
                }
                else { affErreur(); }
                break;
            case "video":
                if (VarG.debug)
                {
                    // executeOrClose toggles the journal video, so the same command both opens and
                    // closes it.
                    ActionsF.journalJeremie.executeOrClose();
                }
                else { affErreur(); }
                break;
            case "jeremie":
                if (VarG.debug)
                {
                    Debug.Log("JEREMIE");
                    // jeremie, attaque and hopper each make one camp activate a tower by a fixed
                    // ID; only the xana call passes true.
                    Camps.jeremie.activerTour(0, false);
                }
                else { affErreur(); }
                break;
            case "attaque":
                if (VarG.debug)
                {
                    Camps.xana.activerTour(1, true);
                }
                else { affErreur(); }
                break;
            case "hopper":
                if (VarG.debug)
                {
                    Camps.hopper.activerTour(2, false);
                }
                else { affErreur(); }
                break;
            case "16":
                if (VarG.debug)
                {
                    // Runs the same inhibitor-disabling loop that "journal" runs first, and
                    // nothing else.
                    foreach (Tour tour in Tour.liste) { tour.desactiverInhibiteurs(); }
                }
                else { affErreur(); }
                break;
            case "17":
                if (VarG.debug)
                {
                    ActionsF.journalDecrypt.execution(true);
                }
                else { affErreur(); }
                break;
            case "18":
                if (VarG.debug)
                {
                    // Deactivates every tower at once through Tour.desactiverAll.
                    Tour.desactiverAll();
                }
                else { affErreur(); }
                break;
            case "xanatifier":
                if (VarG.debug || VarG.debugBETA)
                {
                    foreach (LyokoGuerrier LG in LyokoGuerrier.liste)
                    {
                        // Also allowed under debugBETA. Warriors that are unconscious or not
                        // virtualized are skipped.
                        if (LG.isVirt() && !LG.T_Inconscient.IsRunning())
                        {
                            LG.xanatifier(false);
                        }
                    }
                }
                else { affErreur(); }
                break;
            case "gardien":
                if (VarG.debug)
                {
                    if (VarG.aelita.isVirt())
                    {
                    }
                }
                else { affErreur(); }
                break;
            case "x":
                if (VarG.debug)
                {
                    // Runs one pass of xana's continuous check on demand.
                    Camps.xana.verifContinuelle();
                }
                else { affErreur(); }
                break;
            case "m":
            case "meduse":
                if (VarG.debug)
                {
                    Debug.Log("DEBUG_meduse");

                    // Placement falls back in order: on aelita when she is virtualized outside
                    // carthage, else on ulrich when he is virtualized, else at carthage's
                    // frameInterface point.
                    if (VarG.aelita.isVirt() && VarG.aelita.getGuide().territoire != VarG.carthage)
                    {
                        Debug.Log("creation d'une meduse sur aelita");
                        LyokoGuide.create("meduse", CRDManager.c("aelita"), 0);
                    }
                    else
                    {
                        Debug.Log("creation d'une meduse sur ulrich ou dans carthage");
                        if (VarG.ulrich.isVirt())
                        {
                            LyokoGuide.create("meduse", CRDManager.c("ulrich"), 0);
                        }
                        else
                        {
                            LyokoGuide.create("meduse", CRDManager.c("carthage", "frameInterface"), 0);
                        }
                    }
                }
                else { affErreur(); }
                break;
            case "kill":
                //tuer les guerriers
                if (VarG.debug)
                {
                    VarG.aelita.setInDevirt(false);
                    VarG.odd.setInDevirt(false);
                    VarG.yumi.setInDevirt(false);
                    VarG.ulrich.setInDevirt(false);
                }
                else { affErreur(); }
                break;
            // The killodd, killyumi, killulrich and killaelita cases send a single warrior to
            // devirtualization, the same way "kill" does for all four.
            case "killodd":
                if (VarG.debug)
                {
                    VarG.odd.setInDevirt(false);
                }
                else { affErreur(); }
                break;
            case "killyumi":
                if (VarG.debug)
                {
                    VarG.yumi.setInDevirt(false);
                }
                else { affErreur(); }
                break;
            case "killulrich":
                if (VarG.debug)
                {
                    VarG.ulrich.setInDevirt(false);
                }
                else { affErreur(); }
                break;
            case "killaelita":
                if (VarG.debug)
                {
                    VarG.aelita.setInDevirt(false);
                }
                else { affErreur(); }
                break;
            case "killxana":
                if (VarG.debug || VarG.debugBETA)
                {
                    // Walks LyokoGuide.liste from the end, so that if devirtualiser removes an
                    // entry, the indexes still to visit do not shift. Only guides with camp 0 are
                    // devirtualized.
                    for (int i = LyokoGuide.liste.Count - 1; i >= 0; i--)
                    {
                        if (LyokoGuide.liste[i].camp == 0) { LyokoGuide.liste[i].devirtualiser(); }
                    }
                    // Then every active tower whose activation is "xana" is deactivated with the
                    // "lyoko" tag.
                    foreach (Tour tour in Tour.getListeToursActives())
                    {
                        if (tour.activation == "xana") { tour.desactiver("lyoko"); }
                    }
                }
                else { affErreur(); }
                break;
            // c, cy and ca each spawn a single creature: a manta at a montagne tower point, or a
            // monster at yumi's or aelita's coordinates.
            case "c":
                if (VarG.debug)
                {
                    LyokoGuide.create("manta", CRDManager.c("montagne", "tour5"), 2);
                }
                else { affErreur(); }
                break;
            case "cy":
                if (VarG.debug)
                {
                    LyokoGuide.create("kankrelat", CRDManager.c("yumi"), 2);
                }
                else { affErreur(); }
                break;
            case "ca":
                if (VarG.debug)
                {
                    LyokoGuide.create("rampant", CRDManager.c("aelita"), 2);
                }
                else { affErreur(); }
                break;
            case "lyokow":
                if (VarG.debug || VarG.debugBETA)
                {
                    // Opens the virtual map with false, then spawns at montagne tour1 every
                    // warrior that is available and is not virtualized, on the frontier,
                    // transferring, being devirtualized, lost or being scanned.
                    ActionsF.carteVirtuelle.execution(false);
                    // complete is false only for the first warrior spawned. If ulrich and odd are
                    // eligible in that list order, ulrich's locstart gets false and odd's gets
                    // true.
                    bool complete = false;
                    foreach (LyokoGuerrier LG in LyokoGuerrier.liste)
                    {
                        if (LG.isDisponible() && !LG.isVirt() && !LG.isFront() && !LG.isTransf() && !LG.isInDevirt() && !LG.isPerdu() && !LG.isScann())
                        {
                            LyokoGuide.create(LG.nom, CRDManager.c("montagne", "tour1"), 0);
                            ActionsF.carteVirtuelle.locstart(CRDManager.c(LG.nom), complete);
                            complete = true;
                        }
                    }
                }
                else { affErreur(); }
                break;

        }
    }
    /// <summary>
    /// Shows the commandFalse message; every gated case calls it when its flag is off.
    /// </summary>
    public static void affErreur()
    {
        MSG.aff("commandFalse");
    }
}
