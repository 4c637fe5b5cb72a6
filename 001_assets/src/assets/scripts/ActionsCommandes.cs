/*
 * A command console window that reads typed or function-key commands, normalises them and
 * dispatches each to the game window or action it names. Keyboard polling in updateTimersFast
 * feeds callEnter, which cleans the input field text and hands it to clavierCMD. clavierCMD first
 * matches fixed command strings in two nested switches, then splits any other text on dots and
 * tries the parameterised forms: F-key binding, superscan, energie, vmap, rvlp, sector and virt.
 * Every dispatched command is then recorded in a history list, which the arrow keys walk back
 * through, and moves the two progress bars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ActionsCommandes : ActionsF
{
  /// <summary>
  /// UI component of the opened window, fetched in initialisation; every other method reads it, so
  /// initialisation must run before the window is opened or used.
  /// </summary>
  public FCommandesPrefab graph;
  /// <summary>
  /// History of dispatched commands, oldest first; raz empties it and clavierCMD appends after each
  /// command.
  /// </summary>
  public List<string> dernieresCommandes = new List<string>();
  public string adop;
  /// <summary>
  /// Index into dernieresCommandes for the arrow-key recall; clavierCMD sets it to the newest entry
  /// and the arrow keys move it within 0 to Count - 1.
  /// </summary>
  public int niveauCmd;

  /// <summary>
  /// Passes every window parameter unchanged to the ActionsF base constructor and adds no setup of
  /// its own.
  /// </summary>
  public ActionsCommandes(string REFfcp = "", float crdX = 0.0f, float crdY = 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
  {
  }

  /// <summary>
  /// Caches the FCommandesPrefab component and fills the intro text; with numeroversion {1, 4, 2}
  /// the text ends with "Version 1.4.2".
  /// </summary>
  public override void initialisation(FContentPrefab fenetreGameObject)
  {
    Debug.Log("INITIALISATION ENERGIE WINDOW");
    this.graph = fenetreGameObject.GetComponent<FCommandesPrefab>();
    this.graph.commandes.text = string.Empty;
    this.graph.explication.text = MSG.getSentence("commandesintro") + "\nVersion " + VarG.numeroversion[0].ToString() + "." + VarG.numeroversion[1].ToString() + "." + VarG.numeroversion[2].ToString();
  }

  /// <summary>
  /// Each opening clears the entry, activates the field and claims focus for this console only if
  /// no window holds it yet, so an already focused window keeps it.
  /// </summary>
  public override void onOpenStarted()
  {
    this.graph.commandes.text = string.Empty;
    this.graph.commandes.ActivateInputField();
    if (GameScene.focusOn == null)
    {
      GameScene.focusOn = ActionsF.commandes;
      this.graph.commandes.Select();
    }
    this.affEnergie();
    this.adop = "ami" + VarG.part;
    // Moving the caret object to last sibling makes Unity UI draw it after, and so above, the
    // other children of the window.
    RectTransform child = (RectTransform) this.graph.transform.Find("commandes Input Caret");
    if (child != null)
      child.SetAsLastSibling();
    // The on-screen input panel is shown only on the listed mobile platforms and hidden everywhere
    // else.
    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player)
      this.graph.inputMobile.SetActive(true);
    else
      this.graph.inputMobile.SetActive(false);
    ActionsF.journalJeremie.executerTuto("commandes");
  }

  public override void onCloseStarted()
  {
    this.graph.commandes.DeactivateInputField();
  }

  public void openEnergie()
  {
    ActionsF.energieStat.execution();
  }

  public void openAdn()
  {
    MSG.aff("indispoVersion");
  }

  /// <summary>
  /// Writes the current energy rate into the energie label; it returns early while the window is
  /// closed, so callers can invoke it at any time.
  /// </summary>
  public void affEnergie()
  {
    if (this.etat == Etat.ferme)
      return;
    this.graph.energie.GetComponent<Text>().text = MSG.getWord("energieRestante") + " : " + Camps.jeremie.energieMANAGER.tauxACTUEL;
  }

  /// <summary>
  /// Resets the console to its starting state: empty entry and last-command display, full first
  /// bar, and an empty history with the recall index back at 0.
  /// </summary>
  public override void raz()
  {
    this.graph.commandes.text = string.Empty;
    this.graph.dernierecmd.text = string.Empty;
    this.graph.barre1.fillAmount = 1f;
    this.niveauCmd = 0;
    this.dernieresCommandes.Clear();
  }

  /// <summary>
  /// Runs an F-key command only while the game is not paused, no reboot is running and rvlp is not
  /// fading; it goes through clavierCMD, so it is recorded in the history like typed commands.
  /// </summary>
  public void CallFShortcut(string cmd)
  {
    if (VarG.modePause || ActionsF.reboot.isRunning() || ActionsF.rvlp.isInFadings())
      return;
    this.clavierCMD(cmd);
  }

  public void setFocus()
  {
    this.graph.commandes.Select();
  }

  public void affErreur()
  {
    MSG.aff("commandFalse");
  }

  /// <summary>
  /// Polled input handler. Escape is checked before any focus test, so pause can be toggled
  /// whatever window has focus, but pause is only entered once GameScene.initEnd is set.
  /// </summary>
  public override void updateTimersFast()
  {
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      if (VarG.modePause)
        GameScene.disablePause();
      else if (GameScene.initEnd)
        GameScene.enablePause();
    }
    // Everything below needs the console to hold focus, no cadenas lock and no pause.
    if (ActionsF.cadenas.bloquage || GameScene.focusOn != ActionsF.commandes || VarG.modePause)
      return;
    if (Input.GetKeyDown(KeyCode.F1))
      this.CallFShortcut(FKeyCommandes.F1command.nom);
    if (Input.GetKeyDown(KeyCode.F2))
      this.CallFShortcut(FKeyCommandes.F2command.nom);
    if (Input.GetKeyDown(KeyCode.F3))
      this.CallFShortcut(FKeyCommandes.F3command.nom);
    if (Input.GetKeyDown(KeyCode.F4))
      this.CallFShortcut(FKeyCommandes.F4command.nom);
    if (Input.GetKeyDown(KeyCode.F5))
      this.CallFShortcut(FKeyCommandes.F5command.nom);
    if (Input.GetKeyDown(KeyCode.F6))
      this.CallFShortcut(FKeyCommandes.F6command.nom);
    if (Input.GetKeyDown(KeyCode.F7))
      this.CallFShortcut(FKeyCommandes.F7command.nom);
    if (Input.GetKeyDown(KeyCode.F8))
      this.CallFShortcut(FKeyCommandes.F8command.nom);
    // F9 and F10 shortcuts and the F11 and F12 actions exist only in debug mode; F11 devirtualises
    // three characters at once.
    if (VarG.debug)
    {
      if (Input.GetKeyDown(KeyCode.F9))
        this.CallFShortcut(FKeyCommandes.F9command.nom);
      if (Input.GetKeyDown(KeyCode.F10))
        this.CallFShortcut(FKeyCommandes.F10command.nom);
      if (Input.GetKeyDown(KeyCode.F11))
      {
        VarG.aelita.setInDevirt();
        VarG.yumi.setInDevirt();
        VarG.odd.setInDevirt();
      }
      if (Input.GetKeyDown(KeyCode.F12))
        Camps.jeremie.activerTour(0, true);
    }
    // History recall and Ctrl+A run only in the Etat.animzoom2 state, the same state callEnter
    // requires.
    if (this.etat == Etat.animzoom2)
    {
      // The Count check keeps the index valid after raz empties the list. Down shows the entry at
      // niveauCmd and then steps toward older entries, stopping at 0; Up shows it and steps toward
      // newer ones, stopping at the last index. With three entries and niveauCmd 2, Down shows
      // entry 2 and leaves the index at 1.
      if (this.dernieresCommandes.Count >= 1)
      {
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
          this.graph.commandes.DeactivateInputField();
          this.graph.commandes.text = this.dernieresCommandes[this.niveauCmd];
          if (this.niveauCmd > 0)
            --this.niveauCmd;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
          this.graph.commandes.ActivateInputField();
          this.graph.commandes.text = this.dernieresCommandes[this.niveauCmd];
          if (this.niveauCmd < this.dernieresCommandes.Count - 1)
            ++this.niveauCmd;
        }
      }
      // With Left Control held, pressing A reactivates the field and moves the caret to the text
      // end and then to the start, both with shift-style selection.
      if (Input.GetKey(KeyCode.LeftControl))
      {
        if (Input.GetKey("a"))
        {
          this.graph.commandes.ActivateInputField();
          this.graph.commandes.Select();
          this.graph.commandes.MoveTextEnd(true);
          this.graph.commandes.MoveTextStart(true);
          this.graph.commandes.Select();
        }
      }
    }
    // Enter or keypad Enter both submit; callEnter repeats the guards, so a direct call obeys the
    // same conditions.
    if (!Input.GetKeyDown(KeyCode.Return) && !Input.GetKeyDown(KeyCode.KeypadEnter))
      return;
    this.callEnter();
  }

  /// <summary>
  /// Normalises the field text before dispatch. It lowercases, strips all whitespace, folds the
  /// accented e forms to plain e and turns every listed punctuation mark into a dot, so "Énergie :
  /// Send" becomes "energie.send". The field is cleared even when the result is empty.
  /// </summary>
  public void callEnter()
  {
    if (ActionsF.cadenas.bloquage || GameScene.focusOn != ActionsF.commandes || (VarG.modePause || this.etat != Etat.animzoom2))
      return;
    string cmd = this.graph.commandes.text;
    this.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonEnter);
    cmd = cmd.ToLower();
    cmd = ActionsCommandes.RemoveWhitespace(cmd);
    cmd = cmd.Replace("é", "e");
    cmd = cmd.Replace("è", "e");
    cmd = cmd.Replace("ê", "e");
    cmd = cmd.Replace("ë", "e");
    cmd = cmd.Replace("$", ".");
    cmd = cmd.Replace(";", ".");
    cmd = cmd.Replace(":", ".");
    cmd = cmd.Replace(",", ".");
    cmd = cmd.Replace("/", ".");
    cmd = cmd.Replace("|", ".");
    cmd = cmd.Replace("'", ".");
    this.graph.commandes.text = string.Empty;
    // Input that is empty after normalisation is not dispatched or recorded; the field just gets
    // focus back for the next entry.
    if (cmd != string.Empty)
    {
      this.clavierCMD(cmd);
    }
    else
    {
      this.graph.commandes.ActivateInputField();
      this.graph.commandes.Select();
    }
  }

  /// <summary>
  /// Dispatches one normalised command. Fixed strings are matched first; any other text reaches the
  /// parsing branch, which starts with erreur set to true and clears it only when a handler accepts
  /// the command. Every call, accepted or not, ends in the history and bar update at the bottom.
  /// </summary>
  public void clavierCMD(string cmd)
  {
    bool erreur = false;
    // OtherCommands receives every command before the switches below, whatever they then do with
    // it.
    OtherCommands.clavierCMD(cmd);
    switch (cmd)
    {
      case "ask":
      case "howto":
      case "question":
      case "questions":
      case "kiwi":
      case "kiwisearch":
      case "kiwiengine":
      case "search":
      case "?":
      case "???":
        ActionsF.kiwi.executeOrClose();
        break;
      case "aiuto":
      case "aidemoi":
      case "aidezmoi":
      case "ayuda":
      case "help":
      case "aide":
      case "helpme":
      case "pomoc":
      case "lisezmoi":
      case "commandlist":
      case "listecommandes":
      case "listcommands":
      case "commandslist":
      case "readme":
        ActionsF.help.executeOrClose();
        break;
      case "exit":
      case "quit":
      case "quitter":
        VarG.quitterJeu();
        break;
      case "energie.carthage":
      case "energy.carthage":
        // In debug mode these commands are accepted with no further action here; otherwise they
        // show the command error.
        if (VarG.debug)
          break;
        this.affErreur();
        break;
      case "energie.skidbladnir":
      case "energy.skidbladnir":
        if (VarG.debug)
          break;
        this.affErreur();
        break;
      case "energiestat":
      case "energystat":
        // While MissionGestion.ID is 3 the energy statistics window is refused with an unavailable
        // message.
        if (MissionGestion.ID != 3)
        {
          ActionsF.energieStat.executeOrClose();
          break;
        }
        MSG.aff("indispo");
        break;
      case "energiestat.max":
      case "energystat.max":
        ActionsF.energieStat.maximiser();
        break;
      case "energiestat.min":
      case "energystat.min":
        ActionsF.energieStat.minimiser();
        break;
      case "lyokoconnect":
        ActionsF.connexionLyoko.executeOrClose();
        break;
      case "lyokoconnect.max":
        ActionsF.connexionLyoko.maximiser();
        break;
      case "lyokoconnect.min":
        ActionsF.connexionLyoko.minimiser();
        break;
      case "lyokoconnect.off":
        ActionsF.connexionLyoko.connexion(false);
        break;
      case "lyokoconnect.on":
        ActionsF.connexionLyoko.connexion(true);
        break;
      case "journalj":
        // In mission mode this command is ignored without any message.
        if (VarG.ModeMission)
          break;
        ActionsF.journalJeremie.executeOrClose();
        break;
      case "link":
      case "liaison":
        ActionsF.transition.executeOrClose();
        break;
      case "link.max":
      case "liaison.max":
        ActionsF.transition.maximiser();
        break;
      case "link.min":
      case "liaison.min":
        ActionsF.transition.minimiser();
        break;
      case "aelita.scan":
      case "odd.scan":
      case "ulrich.scan":
      case "yumi.scan":
        // Removing the last 5 characters drops ".scan", so "aelita.scan" becomes "aelita".
        ActionsF.transition.scannexecut(cmd.Substring(0, cmd.Length - 5));
        break;
      case "william.scan":
      case "jeremie.scan":
        if (VarG.debug)
        {
          ActionsF.transition.scannexecut(cmd.Substring(0, cmd.Length - 5));
          break;
        }
        this.affErreur();
        break;
      // Second switch for the remaining fixed strings; text it does not match falls to its own
      // default, the dot-separated parser.
      default:
        switch (cmd)
        {
          case "matertest":
            ActionsF.lecteurCD.switchprogramme(ProgramsTypes.mataelita);
            break;
          case "matertest.exe":
            ActionsF.matAelita.lancer();
            break;
          case "matertest.max":
            ActionsF.matAelita.maximiser();
            break;
          case "matertest.min":
            ActionsF.matAelita.minimiser();
            break;
          case "cdprog":
            ActionsF.lecteurCD.executeOrClose();
            break;
          case "cdprog.max":
            ActionsF.lecteurCD.maximiser();
            break;
          case "cdprog.min":
            ActionsF.lecteurCD.minimiser();
            break;
          case "parefeu":
          case "firewall":
            ActionsF.lecteurCD.switchprogramme(ProgramsTypes.firewall);
            break;
          case "reboot":
            ActionsF.lecteurCD.switchprogramme(ProgramsTypes.reboot);
            break;
          case "transf":
            if (!GameScene.gProcedures.transition.etat)
            {
              BarreTransfert.deplacementbarretransf();
              break;
            }
            MSG.aff2(GameScene.gProcedures.stringPasDispo() + " - " + GameScene.gProcedures.transition.stringEnCours());
            break;
          case "scann(start)":
          case "transf(start)":
          case "virt(start)":
          case "transf(aelita)":
          case "transf(ulrich)":
          case "transf(yumi)":
          case "transf(odd)":
          // These command forms only open the "oldCommands" tutorial page and perform no action.
          case "lyoko(start)":
            ActionsF.journalJeremie.executerTuto("oldCommands");
            break;
          case "aelita.transf":
          case "odd.transf":
          case "ulrich.transf":
          case "yumi.transf":
            // Removing the last 7 characters drops ".transf", so "yumi.transf" passes "yumi".
            BarreTransfert.transferer(cmd.Substring(0, cmd.Length - 7));
            break;
          case "william.transf":
          case "jeremie.transf":
            if (VarG.debug)
            {
              BarreTransfert.transferer(cmd.Substring(0, cmd.Length - 7));
              break;
            }
            this.affErreur();
            break;
          case "territoire":
          case "sector":
            // Here and in the virt, devirt and character devirt cases, transition must be in
            // Etat.animzoom2; otherwise its not-initialised message is shown. The case number
            // passed to casevirt selects the view to show.
            if (ActionsF.transition.etat == Etat.animzoom2)
            {
              ActionsF.transition.casevirt(5, false);
              break;
            }
            GameScene.gProcedures.transition.msg_pas_init();
            break;
          case "virt":
            if (ActionsF.transition.etat == Etat.animzoom2)
            {
              ActionsF.transition.casevirt(8, false);
              break;
            }
            GameScene.gProcedures.transition.msg_pas_init();
            break;
          case "aelita.devirt":
          case "odd.devirt":
          case "ulrich.devirt":
          case "yumi.devirt":
            if (ActionsF.transition.etat == Etat.animzoom2)
            {
              // Removing the last 7 characters drops ".devirt"; the named warrior is devirtualised
              // as a manual devirtualisation, not from the frontier and without the Earth code.
              LyokoGuerrier.getByName(cmd.Substring(0, cmd.Length - 7)).setInDevirt(fromFrontiere: false, useCodeEarth: false, devirtManuelle: true);
              break;
            }
            GameScene.gProcedures.transition.msg_pas_init();
            break;
          case "devirt":
            // While MissionGestion.ID is 4 the devirt program is refused outright.
            if (MissionGestion.ID != 4)
            {
              if (ActionsF.transition.etat == Etat.animzoom2)
              {
                ActionsF.transition.casevirt(6, false);
                break;
              }
              GameScene.gProcedures.transition.msg_pas_init();
              break;
            }
            MSG.aff("progIndispo");
            break;
          case "devirt.exe":
            // In mission 1 at step 0, and in mission 2 at step 0 while devirtliste holds two or
            // fewer entries, manual devirtualisation is refused. Otherwise the devirt case is
            // shown and the devirtualisation is finished at once.
            if (VarG.ModeMission && MissionGestion.ID == 1 && MissionGestion.etapeActuelle == 0)
            {
              MSG.aff("indispoCond");
              break;
            }
            if (VarG.ModeMission && MissionGestion.ID == 2 && (MissionGestion.etapeActuelle == 0 && VarG.devirtliste.Count <= 2))
            {
              MSG.aff("indispoCond");
              break;
            }
            if (ActionsF.transition.etat == Etat.animzoom2)
            {
              ActionsF.transition.casevirt(6, false);
              ActionsF.transition.terminer_devirt();
              break;
            }
            GameScene.gProcedures.transition.msg_pas_init();
            break;
          case "vmap":
          case "cartev":
            ActionsF.carteVirtuelle.executeOrClose();
            break;
          case "scanners":
            ActionsF.scanners.executeOrClose();
            break;
          case "scanners.all":
            ActionsF.scanners.selectionnerALL();
            break;
          case "scanners.max":
            ActionsF.scanners.maximiser();
            break;
          case "scanners.min":
            ActionsF.scanners.minimiser();
            break;
          case "scanners.off":
            ActionsF.scanners.selectionAction(false);
            break;
          case "scanners.on":
            ActionsF.scanners.selectionAction(true);
            break;
          case "scanners.1":
          case "scanners.2":
          case "scanners.3":
            // Substring(9) skips "scanners." and leaves the digit, so "scanners.2" selects scanner
            // 2.
            ActionsF.scanners.selectionner(int.Parse(cmd.Substring(9)));
            break;
          case "cooling":
          case "cooldown":
          case "climsc":
            ActionsF.climSc.executeOrClose();
            break;
          case "cooling.max":
          case "cooldown.max":
          case "climsc.max":
            ActionsF.climSc.maximiser();
            break;
          case "cooling.min":
          case "cooldown.min":
          case "climsc.min":
            ActionsF.climSc.minimiser();
            break;
          case "cooling.on":
          case "cooldown.on":
          case "climsc.on":
            // Switching cooling on or off works only while climSc.etat is 1 or 2; any other state
            // gives the nameless not-initialised message.
            if (ActionsF.climSc.etat == 1U || ActionsF.climSc.etat == 2U)
            {
              ActionsF.climSc.activer();
              break;
            }
            GameScene.gProcedures.msg_pas_init_sansNom();
            break;
          case "cooling.off":
          case "cooldown.off":
          case "climsc.off":
            if (ActionsF.climSc.etat == 1U || ActionsF.climSc.etat == 2U)
            {
              ActionsF.climSc.desactiver();
              break;
            }
            GameScene.gProcedures.msg_pas_init_sansNom();
            break;
          // Toggles kadikeon: it closes the window when it is in Etat.animzoom2 and otherwise runs
          // it.
          case "kadikeon":
            if (ActionsF.kadikeon.etat == Etat.animzoom2)
            {
              ActionsF.kadikeon.fermer();
              break;
            }
            ActionsF.kadikeon.execution();
            break;
          case "kadikeon.max":
            ActionsF.kadikeon.maximiser();
            break;
          case "kadikeon.min":
            ActionsF.kadikeon.minimiser();
            break;
          case "overvehicles":
          case "overvehicules":
          case "overvehículos":
            if (VarG.debug)
            {
              ActionsF.overboard.execution("odd");
              ActionsF.overbike.execution("ulrich");
              ActionsF.overwing.execution("yumi");
              break;
            }
            this.affErreur();
            break;
          case "overboard.aelita":
          case "overboard.odd":
          case "overboard.yumi":
          case "overboard.ulrich":
            if (VarG.debug)
            {
              // Substring(10) skips "overboard." and leaves the character name; the overbike and
              // overwing cases below use Substring(9) for their 9-character prefixes.
              ActionsF.overboard.execution(cmd.Substring(10));
              break;
            }
            this.affErreur();
            break;
          case "overbike.aelita":
          case "overbike.odd":
          case "overbike.ulrich":
          case "overbike.yumi":
            if (VarG.debug)
            {
              ActionsF.overbike.execution(cmd.Substring(9));
              break;
            }
            this.affErreur();
            break;
          case "overwing.aelita":
          case "overwing.odd":
          case "overwing.ulrich":
          case "overwing.yumi":
            if (VarG.debug)
            {
              ActionsF.overwing.execution(cmd.Substring(9));
              break;
            }
            this.affErreur();
            break;
          case "overvehicles.demater":
          case "overvehicules.demater":
          case "overvehículos.demater":
            if (VarG.debug)
            {
              ActionsF.overboard.dematerialiser(false);
              ActionsF.overbike.dematerialiser(false);
              ActionsF.overwing.dematerialiser(false);
              break;
            }
            this.affErreur();
            break;
          case "overboard.demater":
            if (VarG.debug)
            {
              ActionsF.overboard.dematerialiser(false);
              break;
            }
            this.affErreur();
            break;
          case "overbike.demater":
            if (VarG.debug)
            {
              ActionsF.overbike.dematerialiser(false);
              break;
            }
            this.affErreur();
            break;
          case "overwing.demater":
            if (VarG.debug)
            {
              ActionsF.overwing.dematerialiser(false);
              break;
            }
            this.affErreur();
            break;
          case "superscan":
            ActionsF.superscan.executeOrClose();
            break;
          case "superscan.jeremie":
          case "superscan.jeremy":
            // Each superscan sub-command requires the superscan procedure to be activated;
            // otherwise the superscan not-initialised message is shown.
            if (GameScene.gProcedures.superscan.isActivated())
            {
              ActionsF.superscan.afficherTourCamp("jeremie");
              break;
            }
            GameScene.gProcedures.superscan.msg_pas_init();
            break;
          case "superscan.vmap":
            if (GameScene.gProcedures.superscan.isActivated())
            {
              ActionsF.superscan.localiserTour();
              break;
            }
            GameScene.gProcedures.superscan.msg_pas_init();
            break;
          case "superscan.xana":
            if (GameScene.gProcedures.superscan.isActivated())
            {
              ActionsF.superscan.afficherTourCamp("xana");
              break;
            }
            GameScene.gProcedures.superscan.msg_pas_init();
            break;
          case "superscan.hopper":
            if (GameScene.gProcedures.superscan.isActivated())
            {
              ActionsF.superscan.afficherTourCamp("hopper");
              break;
            }
            GameScene.gProcedures.superscan.msg_pas_init();
            break;
          case "citymap":
            if (VarG.debug)
            {
              ActionsF.carteVille.executeOrClose();
              break;
            }
            this.affErreur();
            break;
          case "citymap.powerplant":
            if (VarG.debug)
            {
              ActionsF.carteVille.aff_reseau();
              break;
            }
            this.affErreur();
            break;
          case "citymap.phone":
            if (VarG.debug)
            {
              ActionsF.carteVille.recherche_telephones();
              break;
            }
            this.affErreur();
            break;
          case "citymap.chimical":
            if (VarG.debug)
            {
              ActionsF.carteVille.afficher_Chimical();
              break;
            }
            this.affErreur();
            break;
          case "citymap.zoom":
          case "citymap.rezoom":
            if (VarG.debug)
            {
              ActionsF.carteVille.zoomer();
              break;
            }
            this.affErreur();
            break;
          case "citymap.dezoom":
          case "citymap.unzoom":
            if (VarG.debug)
            {
              ActionsF.carteVille.dezoomer();
              break;
            }
            this.affErreur();
            break;
          case "xana":
            // Activates a random XANA tower only outside mission mode and only while XANA has no
            // active tower.
            if (VarG.ModeMission)
            {
              MSG.aff("commandeInutilisable");
              break;
            }
            if (!Camps.xana.hasTourActive())
            {
              Camps.xana.activerTourRandom(99, true, false);
              break;
            }
            MSG.aff("tourutilisee");
            break;
          // Parser for commands with dotted arguments. Up to seven dot-separated pieces are kept:
          // the name, then cutValeur0 to cutValeur5. The first three arguments are also parsed as
          // numbers and truncated to int. The branches below test nomCmd independently, so each
          // one can clear or set erreur.
          default:
            string nomCmd = string.Empty;
            string cutValeur0 = string.Empty;
            string cutValeur1 = string.Empty;
            string cutValeur2 = string.Empty;
            string cutValeur3 = string.Empty;
            string cutValeur4 = string.Empty;
            string cutValeur5 = string.Empty;
            int valeur0 = 0;
            int valeur1 = 0;
            int valeur2 = 0;
            erreur = true;
            float nombre0;
            float nombre1;
            float nombre2;
            // Split keeps empty pieces, so "virt..exe" yields three pieces with an empty
            // cutValeur0; pieces past the seventh are dropped by the loop.
            List<string> cmdValues = cmd.Split('.').ToList();
            int index = 0;
            foreach (string s in cmdValues)
            {
              if (index == 0)
                nomCmd = s;
              if (index == 1)
                cutValeur0 = s;
              if (index == 2)
                cutValeur1 = s;
              if (index == 3)
                cutValeur2 = s;
              if (index == 4)
                cutValeur3 = s;
              if (index == 5)
                cutValeur4 = s;
              if (index == 6)
                cutValeur5 = s;
              ++index;
            }
            // An argument that fails to parse leaves its valeur at 0; with "energie.x.4", isNum0
            // is false, while isNum1 is true and valeur1 is 4.
            bool isNum0 = float.TryParse(cutValeur0, out nombre0);
            bool isNum1 = float.TryParse(cutValeur1, out nombre1);
            bool isNum2 = float.TryParse(cutValeur2, out nombre2);
            if (isNum0)
              valeur0 = (int) nombre0;
            if (isNum1)
              valeur1 = (int) nombre1;
            if (isNum2)
              valeur2 = (int) nombre2;
            // Binds an F key: "f.3.scanners.on" has 4 pieces and slot 3 in 1 to 8, so F3 is set to
            // "scanners.on". Fewer than 3 pieces, or 7 or more, fall through with erreur still
            // true.
            if (cmdValues.Count >= 3 && cmdValues.Count < 7 && nomCmd == "f" && (isNum0 && valeur0 > 0 && valeur0 < 9))
            {
              erreur = false;
              string commandeF = cutValeur1;
              if (cutValeur2 != string.Empty)
                commandeF = commandeF + "." + cutValeur2;
              if (cutValeur3 != string.Empty)
                commandeF = commandeF + "." + cutValeur3;
              if (cutValeur4 != string.Empty)
                commandeF = commandeF + "." + cutValeur4;
              if (cutValeur5 != string.Empty)
                commandeF = commandeF + "." + cutValeur5;
              FKeyCommandes.SetValue(valeur0, commandeF);
              this.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonConfigToucheF);
              MSG.aff("toucheConfig");
              GameScene.interfaceHaute.MajNames();
            }
            // "superscan" alone is handled by the fixed case above, so the length test requires at
            // least one character after the dot; "superscan.4" shows tower index 3, because the
            // user counts from 1 and afficherTour takes a zero-based index.
            if (cmd.Length >= 11 && nomCmd == "superscan")
            {
              if (cmdValues.Count == 2 && cutValeur0 == "min")
              {
                erreur = false;
                ActionsF.superscan.minimiser();
              }
              else if (cmdValues.Count == 2 && cutValeur0 == "max")
              {
                erreur = false;
                ActionsF.superscan.maximiser();
              }
              else if (cutValeur0 == string.Empty)
              {
                erreur = false;
                if (ActionsF.superscan.etat == Etat.ferme)
                  ActionsF.superscan.afficherTour(-1);
                else
                  ActionsF.superscan.fermer();
              }
              else if (!isNum0 || valeur0 <= 0 || valeur0 > Tour.liste.Count)
              {
                MSG.aff("valeurIncorrecte");
                erreur = true;
              }
              else
              {
                erreur = false;
                ActionsF.superscan.afficherTour(valeur0 - 1);
              }
            }
            if (nomCmd == "energie" || nomCmd == "energy")
            {
              if (cmdValues.Count == 2 && cutValeur0 == "min")
              {
                erreur = false;
                ActionsF.energieTransfert.minimiser();
              }
              else if (cmdValues.Count == 2 && cutValeur0 == "max")
              {
                erreur = false;
                ActionsF.energieTransfert.maximiser();
              }
              else
              {
                Debug.Log("cutValeur0 : " + cutValeur0 + "     cutValeur1 : " + cutValeur1);
                // Sending needs a current target from energieTransfert. If that target is a tower
                // activated by "lyoko", Jeremie's camp activates it by its universal ID. A target
                // that is not a tower leaves erreur true, so the generic command error shows.
                if ((cutValeur0 == "envoi" || cutValeur0 == "send") && cutValeur1 == string.Empty && cutValeur2 == string.Empty && ActionsF.energieTransfert.cibleTransfert != null)
                {
                  if (ActionsF.energieTransfert.cibleTransfert.elementType == ElementTypes.Tour)
                  {
                    erreur = false;
                    if (ActionsF.energieTransfert.cibleTransfert.GetComponent<Tour>().isActivatedBy("lyoko"))
                      Camps.jeremie.activerTour(ActionsF.energieTransfert.cibleTransfert.GetComponent<Tour>().ID_universel, true);
                    else
                      MSG.aff("indispo");
                  }
                }
                else if ((cutValeur0 == "extraire" || cutValeur0 == "extract") && cutValeur1 == string.Empty && cutValeur2 == string.Empty && ActionsF.energieTransfert.cibleTransfert != null)
                {
                  erreur = false;
                  // Extraction works only on a tower activated by "jeremie", and it also
                  // deactivates the tower for "lyoko"; any other target raises the noEnergyToRecup
                  // anomaly.
                  if (ActionsF.energieTransfert.cibleTransfert.elementType == ElementTypes.Tour && ActionsF.energieTransfert.cibleTransfert.GetComponent<Tour>().isActivatedBy("jeremie"))
                  {
                    ActionsF.energieTransfert.extraire();
                    ActionsF.energieTransfert.cibleTransfert.GetComponent<Tour>().desactiver("lyoko");
                  }
                  else
                    ActionsAnomalie.executionMultiple("noEnergyToRecup");
                }
                else if (cutValeur0 == string.Empty && cutValeur1 == string.Empty && cutValeur2 == string.Empty)
                {
                  erreur = false;
                  if (MissionGestion.ID != 3)
                    ActionsF.energieTransfert.executeOrClose();
                  else
                    MSG.aff("indispo");
                }
                else if (Territoire.isATerritoire(cutValeur0) && isNum1 && (valeur1 > 0 && valeur1 < 11) && cutValeur2 == string.Empty)
                {
                  if (Territoire.getByName(cutValeur0).listeTours[valeur1 - 1].getIndispo() || Territoire.getByName(cutValeur0).getIndispo())
                  {
                    MSG.aff("valeurIncorrecte");
                  }
                  else
                  {
                    erreur = false;
                    ActionsF.energieTransfert.cibler(Territoire.getByName(cutValeur0).listeTours[valeur1 - 1]);
                  }
                }
                else
                {
                  MSG.aff("valeurIncorrecte");
                  erreur = true;
                }
              }
            }
            if (ActionsF.inhibiteurs.etape == 2)
              Debug.Log("test : OUI, elle est égale à 2, et on teste");
            // Commands shorter than 3 characters skip the vmap, rvlp, sector and virt parsers and
            // keep their error state.
            if (cmd.Length >= 3)
            {
              if (nomCmd == "vmap" || nomCmd == "cartev")
              {
                // vmap forms: min or max; crd, to show coordinates, or crd.print or crd.impr, to
                // print them, both only while a sector is displayed, the map is open and locate
                // mode is off; a single named place; territory.tower from 1 to 10; or
                // territory.x.y raw coordinates.
                erreur = true;
                Debug.Log("cmdValues.Count " + cmdValues.Count);
                if (cmdValues.Count == 2 && cutValeur0 == "min")
                {
                  erreur = false;
                  ActionsF.carteVirtuelle.minimiser();
                }
                else if (cmdValues.Count == 2 && cutValeur0 == "max")
                {
                  erreur = false;
                  ActionsF.carteVirtuelle.maximiser();
                }
                else if (cutValeur0 == "crd" && cmdValues.Count == 2)
                {
                  erreur = false;
                  if (ActionsF.carteVirtuelle.secteurAff != null && ActionsF.carteVirtuelle.isOpen() && !ActionsF.carteVirtuelle.locateMode)
                    ActionsF.carteVirtuelle.displayCRD();
                  else
                    GameScene.gProcedures.msg_pas_init_sansNom();
                }
                else if (cutValeur0 == "crd" && (cutValeur1 == "print" || cutValeur1 == "impr") && cmdValues.Count == 3)
                {
                  erreur = false;
                  if (ActionsF.carteVirtuelle.secteurAff != null && ActionsF.carteVirtuelle.isOpen() && !ActionsF.carteVirtuelle.locateMode)
                    ActionsF.carteVirtuelle.printCRD();
                  else
                    GameScene.gProcedures.msg_pas_init_sansNom();
                }
                else if (cmdValues.Count == 2)
                {
                  // A single argument is accepted when it names a territory, an overvehicle, a
                  // Lyoko warrior or "skidbladnir"; any other word leaves erreur true.
                  if (Territoire.isATerritoire(cutValeur0) || Overvehicule.isOvervehicule(cutValeur0) || LyokoGuerrier.isLyokoGuerrier(cutValeur0) || cutValeur0 == "skidbladnir")
                  {
                    erreur = false;
                    ActionsF.carteVirtuelle.locstart(CRDManager.c(cutValeur0));
                  }
                }
                else if (Territoire.isATerritoire(cutValeur0) && isNum1 && (valeur1 > 0 && valeur1 < 11) && cmdValues.Count == 3)
                {
                  erreur = false;
                  Debug.Log("is a tower " + cutValeur1);
                  ActionsF.carteVirtuelle.locstart(CRDManager.c(Territoire.getByName(cutValeur0), "tour" + cutValeur1));
                }
                else if (Territoire.isATerritoire(cutValeur0) && isNum1 && isNum2 && cmdValues.Count == 4)
                {
                  erreur = false;
                  Debug.Log("is raw coordinates");
                  ActionsF.carteVirtuelle.locstart(CRDManager.c(cutValeur0, valeur1, valeur2));
                }
              }
              if (nomCmd == "rvlp" || nomCmd == "rttp")
              {
                // Any rvlp or rttp command counts as accepted, so unmatched arguments produce no
                // error message. Everything else here runs only while the rvlp window is closed;
                // otherwise an already-initialised message is shown.
                erreur = false;
                if (ActionsF.rvlp.etat == Etat.ferme)
                {
                  if (cmdValues.Count == 1)
                  {
                    // Bare "rvlp" configures the code console for rvlp when the console is closed.
                    // If rvlp is already under way with that console, it closes the console,
                    // resets etape to 0 and stops the procedure, so it acts as a toggle.
                    if (ActionsF.rvlp.etape == 0 || ActionsF.consoleCode.configConsole != ConfigConsoleType.rvlp)
                    {
                      if (ActionsF.consoleCode.etat == Etat.ferme)
                        ActionsF.consoleCode.configurer(ConfigConsoleType.rvlp);
                      else
                        GameScene.gProcedures.rvlp.msg_deja_init();
                    }
                    else
                    {
                      ActionsF.consoleCode.fermer();
                      ActionsF.rvlp.etape = 0;
                      GameScene.gProcedures.rvlp.stopper();
                    }
                  }
                  if (cmdValues.Count == 2)
                  {
                    if (cutValeur0 == "min")
                      ActionsF.rvlp.minimiser();
                    else if (cutValeur0 == "max")
                      ActionsF.rvlp.maximiser();
                  }
                  if (cmdValues.Count == 2 && isNum0)
                  {
                    if (ActionsF.consoleCode.etat == Etat.animzoom2 && (ActionsF.rvlp.etape == 1 || ActionsF.rvlp.etape == 2))
                    {
                      // A numeric argument sets the timer in seconds and is accepted only from 5
                      // to 99. At etape 1 the console first moves to its second part, so "rvlp.30"
                      // at etape 1 calls part2 and then sets 30 seconds.
                      if (valeur0 >= 5 && valeur0 <= 99)
                      {
                        if (ActionsF.rvlp.etape == 1)
                          ActionsF.consoleCode.part2();
                        ActionsF.rvlp.graph.secondes = valeur0;
                        ActionsF.consoleCode.MSGchanger();
                      }
                      else
                        MSG.aff("valeurIncorrecte");
                    }
                    else
                    {
                      Debug.Log("PASOK1");
                      GameScene.gProcedures.rvlp.msg_pas_init();
                    }
                  }
                  if (cmdValues.Count == 2 && cutValeur0 == "exe")
                  {
                    // "rvlp.exe" launches only at etape 2 with an open console, and only when
                    // hasMinimumSec allows it.
                    if (ActionsF.consoleCode.etat == Etat.animzoom2 && ActionsF.rvlp.etape == 2)
                    {
                      if (ActionsF.rvlp.hasMinimumSec())
                        ActionsF.consoleCode.part3();
                      else
                        MSG.aff("erreurRVLPsec");
                    }
                    else
                    {
                      Debug.Log("PASOK2");
                      GameScene.gProcedures.rvlp.msg_pas_init();
                    }
                  }
                }
                else
                  GameScene.gProcedures.rvlp.msg_deja_init();
              }
              if (nomCmd == "sector" || nomCmd == "territoire")
              {
                erreur = true;
                if (Territoire.isATerritoire(cutValeur0) && cutValeur1 == string.Empty && cutValeur2 == string.Empty)
                {
                  erreur = false;
                  if (ActionsF.transition.etat == Etat.animzoom2)
                  {
                    if (Territoire.getByName(cutValeur0).getIndispo())
                    {
                      MSG.aff2(MSG.getWord("territoire") + " " + MSG.getWord("indispo"));
                    }
                    else
                    {
                      // The sector view is switched to case 5 first only when another case is
                      // displayed, then the named territory is shown.
                      if (ActionsF.transition.caseAffichee != 5)
                        ActionsF.transition.casevirt(5, false);
                      ActionsF.transition.displaySector(Territoire.getByName(cutValeur0));
                    }
                  }
                  else
                    GameScene.gProcedures.transition.msg_pas_init();
                }
              }
              // virt forms: territory.tower from 1 to 10; territory.x.z with both values strictly
              // between -1000 and 1000, placed at height 0; warrior name; stop; or exe.
              // "virt.<territory>.7" targets tower 7, while "virt.<territory>.1200.5" gives a
              // coordinate error message instead of the generic one.
              if (nomCmd == "virt" && cutValeur0 != string.Empty)
              {
                erreur = false;
                if (ActionsF.transition.etat == Etat.animzoom2)
                {
                  if (cutValeur1 != string.Empty && Territoire.isATerritoire(cutValeur0) && (cmdValues.Count >= 3 && cmdValues.Count <= 4))
                  {
                    if (Territoire.getByName(cutValeur0).getIndispo())
                    {
                      MSG.aff2(MSG.getWord("territoire") + " " + MSG.getWord("indispo"));
                    }
                    else if (cmdValues.Count == 3 && isNum1 && (valeur1 >= 1 && valeur1 <= 10))
                    {
                      erreur = false;
                      Debug.Log("is a tower");
                      ActionsF.transition.setVirtCRD_secteurTour(cutValeur0, cutValeur1);
                    }
                    else if (cmdValues.Count == 4 && isNum1 && isNum2)
                    {
                      Debug.Log("is raw coordinates");
                      if (valeur1 < 1000 && valeur1 > -1000 && valeur2 < 1000 && valeur2 > -1000)
                        ActionsF.transition.setVirtCRD_secteurXYZ(cutValeur0, valeur1, 0.0f, valeur2);
                      else
                        MSG.aff2(MSG.getWord("ErreurCoord") + " " + MSG.getWord("valuesError"));
                    }
                    else
                      erreur = true;
                  }
                  else if (LyokoGuerrier.isLyokoGuerrier(cutValeur0) && cmdValues.Count == 2)
                    ActionsF.transition.setVirtCRD_lyokoguerrier(cutValeur0);
                  else if (cutValeur0 == "stop" && cmdValues.Count == 2)
                    ActionsF.transition.terminer_virt();
                  else if (cutValeur0 == "exe" && cmdValues.Count == 2)
                    ActionsF.transition.virtualiser();
                  else
                    erreur = true;
                }
                else
                  GameScene.gProcedures.transition.msg_pas_init();
              }
            }
            break;
        }
        break;
    }
    // Rejected commands are still shown and stored in the history, so they can be recalled and
    // corrected.
    if (erreur)
      this.affErreur();
    // The newest command is placed at the top of the last-command text, and the recall index
    // points at the new last entry.
    this.graph.dernierecmd.text = cmd + "\n" + this.graph.dernierecmd.text;
    this.dernieresCommandes.Add(cmd);
    this.niveauCmd = this.dernieresCommandes.Count - 1;
    // barre1 loses 0.05 per command, so about twenty commands empty it. It is then refilled and
    // barre2 drops by 0.05, while barre2 is refilled once it falls below 0.05.
    if (this.graph.barre2.fillAmount < 0.05f)
      this.graph.barre2.fillAmount = 1f;
    if (this.graph.barre1.fillAmount < 0.05f)
    {
      this.graph.barre1.fillAmount = 1f;
      this.graph.barre2.fillAmount -= 0.05f;
    }
    else
      this.graph.barre1.fillAmount -= 0.05f;
    this.graph.commandes.ActivateInputField();
    this.graph.commandes.Select();
  }

  /// <summary>
  /// Copies every non-whitespace character into a buffer sized for the whole input and builds the
  /// string from the filled part only; "a b\tc" gives "abc" and an empty input gives an empty
  /// string.
  /// </summary>
  public static string RemoveWhitespace(string input)
  {
    int longueur = 0;
    int longueurEntree = input.Length;
    char[] caracteres = new char[longueurEntree];
    for (int index = 0; index < longueurEntree; ++index)
    {
      char c = input[index];
      if (!char.IsWhiteSpace(c))
      {
        caracteres[longueur] = c;
        ++longueur;
      }
    }
    return new string(caracteres, 0, longueur);
  }
}
