using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Classe de la fenetre permettant d'interagir avec les actions de lyoko.
/// </summary>
public class ActionsF {

    /// <summary>
    /// Must stay declared before the static instances. Static initialisers run in textual order and
    /// each constructor adds to this list, so list order is declaration order.
    /// </summary>
    private static List<ActionsF> liste = new List<ActionsF>();

    /// <summary>
    /// Set by finishAll, which runs only when createAll is called without fromRestart.
    /// </summary>
    public static bool allActionsLoaded = false;

    /// <summary>
    /// Turns true when the FXanaTerrestrePrefab instance is constructed. As the last declared
    /// instance, it signals that all static instances exist.
    /// </summary>
    public static bool firstLoad = false;
    public static bool firstLoadConfirmed = false;
    /// <summary>
    /// False for the whole of createAll until the FXanaTerrestrePrefab entry has been processed.
    /// </summary>
    public static bool allCreated = false;

    // Reset Variables:
    float reset_crdX;
    /// <summary>
    /// The reset_ fields keep the constructor arguments, so createAll can build a fresh window from
    /// them on every call.
    /// </summary>
    float reset_crdY;
    bool reset_LYOKOCONNECTneed;
    int reset_sizeX;
    int reset_sizeY;
    string reset_REFfcp = "";
    string reset_Nfenetre = "";

    #region Variables Diverses
    // Géré lors de la création d'un Lien entre 2 fenetres.
    public Procedure procedureLink = null;
    /// <summary>
    /// Etat de la fenetre d'action. (0,1,2)
    /// </summary>
    public uint etat;
    /// <summary>
    /// Etat d'avancement d'une action.
    /// </summary>
    public int etape;
    /// <summary>
    /// Disponibilite de la fenetre d'action (DEPRECATED)
    /// </summary>
    public bool indispo;
    /// <summary>
    /// Gameobject qui contient la fenetre d'action dans l'ui.
    /// </summary>
    public GameObject fGameObject = new GameObject();
    /// <summary>
    /// Script principal pour les fenetres.
    /// </summary>
    private Fenetre fenetre; 
    /// <summary>
    /// TRUE si la fenetre a besoin que l'assistant soit connecté à Lyoko, FALSE sinon.
    /// </summary>
    private bool needLyokoConnect;
    /// <summary>
    /// AudioSource de la fenetre d'action.
    /// </summary>
    public AudioSource audioSourceFenetre;
    #endregion
    #region Variable de la classe
    #region anomalie0

    /// <summary> instance de ActionsAnomalie </summary>
    public static ActionsAnomalie anomalie0 = new ActionsAnomalie(
        "FAnomaliePrefab"
        , 0
        , 0
        , "anomaly"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region anomalie1

    /// <summary> instance de ActionsAnomalie </summary>
    public static ActionsAnomalie anomalie1 = new ActionsAnomalie(
        "FAnomaliePrefab"
        , 0
        , 0
        , "anomaly"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region anomalie2

    /// <summary> instance de ActionsAnomalie </summary>
    public static ActionsAnomalie anomalie2 = new ActionsAnomalie(
        "FAnomaliePrefab"
        , 0
        , 0
        , "anomaly"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region anomalie3

    /// <summary> instance de ActionsAnomalie </summary>
    public static ActionsAnomalie anomalie3 = new ActionsAnomalie(
        "FAnomaliePrefab"
        , 0
        , 0
        , "anomaly"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region anomalie4

    /// <summary> instance de ActionsAnomalie </summary>
    public static ActionsAnomalie anomalie4 = new ActionsAnomalie(
        "FAnomaliePrefab"
        , 0
        , 0
        , "anomaly"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region anomalie5

    /// <summary> instance de ActionsAnomalie </summary>
    public static ActionsAnomalie anomalie5 = new ActionsAnomalie(
        "FAnomaliePrefab"
        , 0
        , 0
        , "anomaly"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region cadenas

    /// <summary> instance de ActionsCadenas </summary>
    public static ActionsCadenas cadenas = new ActionsCadenas(
        "FCadenasPrefab"
        , 40
        , 55
        , "firewall"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region carteScannTrans

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteScannTrans = new ActionsCarteScann(
        "FCarteScannPrefab"
        , 200
        , 0
        , "scancard"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region carteScannDiffer0

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteScannDiffer0 = new ActionsCarteScann(
        "FCarteScannPrefab"
        , 70
        , 60
        , "chronovirt"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carteScannDiffer1

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteScannDiffer1 = new ActionsCarteScann(
        "FCarteScannPrefab"
        , 72
        , 70
        , "chronovirt"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carteScannDiffer2

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteScannDiffer2 = new ActionsCarteScann(
        "FCarteScannPrefab"
        , 74
        , 80
        , "chronovirt"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carteDevirt0

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteDevirt0 = new ActionsCarteScann(
        "FCarteScannPrefab"
        , -200
        , 150
        , "devirt"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carteDevirt1

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteDevirt1 = new ActionsCarteScann(
        "FCarteScannPrefab"
        , 0
        , 100
        , "devirt"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carteDevirt2

    /// <summary> instance de ActionsCarteScann </summary>
    public static ActionsCarteScann carteDevirt2 = new ActionsCarteScann(
        "FCarteScannPrefab"
        , 200
        , 70
        , "devirt"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region camerasUsine

    /// <summary> instance de ActionsCamerasUsine </summary>
    public static ActionsCamerasUsine camerasUsine = new ActionsCamerasUsine(
        "FCamUsinePrefab"
        , 50
        , 50
        , "cam"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region carteVirtuelle

    /// <summary> instance de ActionsCarteVirtuelle </summary>
    public static ActionsCarteVirtuelle carteVirtuelle = new ActionsCarteVirtuelle(
        "FCarteVirtuellePrefab"
        , 0
        , 0
        , "virtualmap"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carteVille

    /// <summary> instance de ActionsCarteVille </summary>
    public static ActionsCarteVille carteVille = new ActionsCarteVille(
        "FCarteVillePrefab"
        , -100
        , -100
        , "citymap"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region carthageElementZoom

    /// <summary> instance de ActionsCarthageElementZoom </summary>
    public static ActionsCarthageElementZoom carthageElementZoom = new ActionsCarthageElementZoom(
        "FCarthageElementZoomPrefab"
        , 90
        , 30
        , "elementzoom"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region carthageInterface

    /// <summary> instance de ActionsCarthageInterface </summary>
    public static ActionsCarthageInterface carthageInterface = new ActionsCarthageInterface(
        "FCarthageInterfacePrefab"
        , 45
        , 67
        , "carthagedata"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region climSc

    /// <summary> instance de ActionsClimSc </summary>
    public static ActionsClimSc climSc = new ActionsClimSc(
        "FClimScPrefab"
        , 0
        , 0
        , "climsc"  //excep
        , false
        , 0
        , 0
    );

    #endregion

    #region clonageLG

    /// <summary> instance de ActionsClonageLG </summary>
    public static ActionsClonageLG clonageLG = new ActionsClonageLG(
        "FClonageLGPrefab"
        , 1000
        , 800
        , "cloneae"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region combat0

    /// <summary> instance de ActionsCombat </summary>
    public static ActionsCombat combat0 = new ActionsCombat(
        "FCombatPrefab"
        , 100
        , 90
        , "combat"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region combat1

    /// <summary> instance de ActionsCombat </summary>
    public static ActionsCombat combat1 = new ActionsCombat(
        "FCombatPrefab"
        , 110
        , 100
        , "combat"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region combat2

    /// <summary> instance de ActionsCombat </summary>
    public static ActionsCombat combat2 = new ActionsCombat(
        "FCombatPrefab"
        , 120
        , 110
        , "combat"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region combat3

    /// <summary> instance de ActionsCombat </summary>
    public static ActionsCombat combat3 = new ActionsCombat(
        "FCombatPrefab"
        , 130
        , 120
        , "combat"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region combat4

    /// <summary> instance de ActionsCombat </summary>
    public static ActionsCombat combat4 = new ActionsCombat(
        "FCombatPrefab"
        , 140
        , 130
        , "combat"  //excep
        , true
        , 0
        , 0
    );

    #endregion

    #region comCarte0

    /// <summary> instance de ActionsComCarte </summary>
    public static ActionsComCarte comCarte0 = new ActionsComCarte(
        "FComCartePrefab"
        , -300
        , 180
        , "com"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region comCarte1

    /// <summary> instance de ActionsComCarte </summary>
    public static ActionsComCarte comCarte1 = new ActionsComCarte(
        "FComCartePrefab"
        , -335
        , 200
        , "com"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region comCarte2

    /// <summary> instance de ActionsComCarte </summary>
    public static ActionsComCarte comCarte2 = new ActionsComCarte(
        "FComCartePrefab"
        , -340
        , 220
        , "com"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region comCarte3

    /// <summary> instance de ActionsComCarte </summary>
    public static ActionsComCarte comCarte3 = new ActionsComCarte(
        "FComCartePrefab"
        , -345
        , 240
        , "com"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region comCarte4

    /// <summary> instance de ActionsComCarte </summary>
    public static ActionsComCarte comCarte4 = new ActionsComCarte(
        "FComCartePrefab"
        , -350
        , 260
        , "com"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region commandes

    /// <summary> instance de ActionsCommandes </summary>
    public static ActionsCommandes commandes = new ActionsCommandes(
        "FCommandesPrefab"
        , 350
        , 200
        , "console"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region connexionCoeurVirtuel

    /// <summary> instance de ActionsConnexionCoeurVirtuel </summary>
    public static ActionsConnexionCoeurVirtuel connexionCoeurVirtuel = new ActionsConnexionCoeurVirtuel(
        "FConnexionCoeurVirtuelPrefab"
        , 600
        , -20
        , "virtualheart"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region connexionLyoko

    /// <summary> instance de ActionsConnexionLyoko </summary>
    public static ActionsConnexionLyoko connexionLyoko = new ActionsConnexionLyoko(
        "FConnexionLyokoPrefab"
        , 200
        , -54
        , "lyokoconnect"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region consoleCode

    /// <summary> instance de ActionsConsoleCode </summary>
    public static ActionsConsoleCode consoleCode = new ActionsConsoleCode(
        "FConsoleCodePrefab"
        , -150
        , -50
        , "consolecode"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region creationLyoko

    /// <summary> instance de ActionsCreationLyoko </summary>
    public static ActionsCreationLyoko creationLyoko = new ActionsCreationLyoko(
        "FCreationLyokoPrefab"
        , 183
        , 43
        , "lyokocreate"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region cryptoSmasher

    /// <summary> instance de ActionsCryptoSmasher </summary>
    public static ActionsCryptoSmasher cryptoSmasher = new ActionsCryptoSmasher(
        "FCryptoSmasherPrefab"
        , 90
        , 90
        , "cryptosmasher"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region debug

    /// <summary> instance de ActionsDebug </summary>
    public static ActionsDebug debug = new ActionsDebug(
        "FDebugPrefab"
        , 41
        , -29
        , "debug"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region energieStat

    /// <summary> instance de ActionsEnergieStat </summary>
    public static ActionsEnergieStat energieStat = new ActionsEnergieStat(
        "FEnergieStatPrefab"
        , -200
        , 50
        , "statsenergy"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region energieTransfert

    /// <summary> instance de ActionsEnergieTransfert </summary>
    public static ActionsEnergieTransfert energieTransfert = new ActionsEnergieTransfert(
        "FEnergieTransfertPrefab"
        , 200
        , 150
        , "transfenergy"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region flecheLaser

    /// <summary> instance de ActionsFlecheLaser </summary>
    public static ActionsFlecheLaser flecheLaser = new ActionsFlecheLaser(
        "FFlechelaserPrefab"
        , 70
        , 50
        , "flazer"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region gestionAdn

    /// <summary> instance de ActionsGestionADN </summary>
    public static ActionsGestionADN gestionAdn = new ActionsGestionADN(
        "FGestionADNPrefab"
        , 25
        , 30
        , "dnalg"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region help

    /// <summary> instance de ActionsHelp </summary>
    public static ActionsHelp help = new ActionsHelp(
        "FHelpPrefab"
        , 20
        , -50
        , "help"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region kiwi

    /// <summary> instance de ActionsKiwi </summary>
    public static ActionsKiwi kiwi = new ActionsKiwi(
        "FKiwiPrefab"
        , -20
        , -50
        , "kiwi"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region hopperEncrypt

    /// <summary> instance de ActionsHopperEncrypt </summary>
    public static ActionsHopperEncrypt hopperEncrypt = new ActionsHopperEncrypt(
        "FHopperEncryptPrefab"
        , 80
        , 50
        , "encryptaudio"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region hopperState

    /// <summary> instance de ActionsHopperState </summary>
    public static ActionsHopperState hopperState = new ActionsHopperState(
        "FHopperStatePrefab"
        , 70
        , 70
        , "hopperstatus"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region inhibiteurs

    /// <summary> instance de ActionsInhibiteurs </summary>
    public static ActionsInhibiteurs inhibiteurs = new ActionsInhibiteurs(
        "FInhibiteursPrefab"
        , 200
        , 20
        , "inhibitors"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region journalDecrypt

    /// <summary> instance de ActionsJournalDecrypt </summary>
    public static ActionsJournalDecrypt journalDecrypt = new ActionsJournalDecrypt(
        "FJournalDecryptPrefab"
        , 20
        , 50
        , "journaldecrypt"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region journalHopper

    /// <summary> instance de ActionsJournalHopper </summary>
    public static ActionsJournalHopper journalHopper = new ActionsJournalHopper(
        "FJournalHopperPrefab"
        , 20
        , 50
        , "journalhopper"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region journalJeremie

    /// <summary> instance de ActionsJournalJeremie </summary>
    public static ActionsJournalJeremie journalJeremie = new ActionsJournalJeremie(
        "FJournalJeremiePrefab"
        , -220
        , 120
        , "journaljeremie"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region kadikeon

    /// <summary> instance de ActionsKadikeon </summary>
    public static ActionsKadikeon kadikeon = new ActionsKadikeon(
        "FKadikeonPrefab"
        , -400
        , -300
        , "kadikeon"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region legend

    /// <summary> instance de ActionsLegend </summary>
    public static ActionsLegend legend = new ActionsLegend(
        "FLegendPrefab"
        , 0
        , 0
        , "legend"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region lecteurCD

    /// <summary> instance de ActionsLecteurCD </summary>
    public static ActionsLecteurCD lecteurCD = new ActionsLecteurCD(
        "FLecteurCDPrefab"
        , 70
        , 70
        , "cdplayer"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region liaison

    /// <summary> instance de ActionsLiaison </summary>
    public static ActionsLiaison liaison = new ActionsLiaison(
        "FLiaisonPrefab"
        , 0
        , 0
        , "immusroom"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region matAelita

    /// <summary> instance de ActionsMatAelita </summary>
    public static ActionsMatAelita matAelita = new ActionsMatAelita(
        "FMatAelitaPrefab"
        , 20
        , 20
        , "mataelita"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region reseauElectrique

    /// <summary> instance de ActionsReseauElec </summary>
    public static ActionsReseauElec reseauElectrique = new ActionsReseauElec(
        "FReseauElecPrefab"
        , 50
        , -90
        , "reseauelec"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region marabounta

    /// <summary> instance de ActionsMarabounta </summary>
    public static ActionsMarabounta marabounta = new ActionsMarabounta(
        "FMarabountaPrefab"
        , 20
        , 60
        , "marabounta"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region memoireLG

    /// <summary> instance de ActionsMemoireLG </summary>
    public static ActionsMemoireLG memoireLG = new ActionsMemoireLG(
        "FMemoireLGPrefab"
        , 66
        , 38
        , "memoirelg"
        , true
        ,0
        ,0
    );

    #endregion

    #region monteCharge

    /// <summary> instance de ActionsMonteCharge </summary>
    public static ActionsMonteCharge monteCharge = new ActionsMonteCharge(
        "FMonteChargePrefab"
        , 65
        , 90
        , "elevatorlock"
        , false
        ,0
        ,0
    );

    #endregion

    #region overbike

    /// <summary> instance de ActionsOvervehicule </summary>
    public static ActionsOvervehicule overbike = new ActionsOvervehicule(
        "FOvervehiculePrefab"
        , 30
        , 40
        , "overbike"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region overboard

    /// <summary> instance de ActionsOvervehicule </summary>
    public static ActionsOvervehicule overboard = new ActionsOvervehicule(
        "FOvervehiculePrefab"
        , 34
        , 44
        , "overboard"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region overwing

    /// <summary> instance de ActionsOvervehicule </summary>
    public static ActionsOvervehicule overwing = new ActionsOvervehicule(
        "FOvervehiculePrefab"
        , 32
        , 42
        , "overwing"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region rvlp

    /// <summary> instance de ActionsRvlp </summary>
    public static ActionsRvlp rvlp = new ActionsRvlp(
        "FRvlpPrefab"
        , 50
        , 50
        , "rvlp"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region reboot

    /// <summary> instance de ActionsReboot </summary>
    public static ActionsReboot reboot = new ActionsReboot(
        "FRebootPrefab"
        , 100
        , 80
        , "reboot"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region scannerIndiv

    /// <summary> instance de ActionsScannerIndiv </summary>
    public static ActionsScannerIndiv scannerIndiv = new ActionsScannerIndiv(
        "FScannerIndivPrefab"
        , 100
        , 200
        , "scannerindiv"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region scanners

    /// <summary> instance de ActionsScanners </summary>
    public static ActionsScanners scanners = new ActionsScanners(
        "FScannersPrefab"
        , -100
        , -150
        , "scanners"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region satControl

    /// <summary> instance de ActionsSatControl </summary>
    public static ActionsSatControl satControl = new ActionsSatControl(
        "FSatControlPrefab"
        , 100
        , 0
        , "satcontrol"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region satPlanif

    /// <summary> instance de ActionsSatPlanif </summary>
    public static ActionsSatPlanif satPlanif = new ActionsSatPlanif(
        "FSatPlanifPrefab"
        , 100
        , 0
        , "satplanif"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region satWeb

    /// <summary> instance de ActionsSatWeb </summary>
    public static ActionsSatWeb satWeb = new ActionsSatWeb(
        "FSatWebPrefab"
        , 100
        , 0
        , "satweb"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region superscan

    /// <summary> instance de ActionsSuperscan </summary>
    public static ActionsSuperscan superscan = new ActionsSuperscan(
        "FSuperscanPrefab"
        , 20
        , 100
        , "superscan"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region telephone

    /// <summary> instance de ActionsTelephone </summary>
    public static ActionsTelephone telephone = new ActionsTelephone(
        "FTelephonePrefab"
        , 20
        , -10
        , "telephone"  //excep
        , false
        ,0
        ,0
    );

    #endregion

    #region transition

    /// <summary> instance de ActionsTransition </summary>
    public static ActionsTransition transition = new ActionsTransition(
        "FTransitionPrefab"
        , -200
        , 0
        , "transition"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region transporteur

    /// <summary> instance de ActionsTransporteur </summary>
    public static ActionsTransporteur transporteur = new ActionsTransporteur(
        "FTransporteurPrefab"
        , 66
        , 38
        , "transporter"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region xanaCode

    /// <summary> instance de ActionsXanaCode </summary>
    public static ActionsXanaCode xanaCode = new ActionsXanaCode(
        "FXanaCodePrefab"
        , 82
        , 52
        , "xanac"  //excep
        , true
        ,0
        ,0
    );

    #endregion

    #region xanaTerrestre

    /// <summary> instance de ActionsXanaTerrestre </summary>
    public static ActionsXanaTerrestre xanaTerrestre = new ActionsXanaTerrestre(
        "FXanaTerrestrePrefab"
        , 298
        , 211
        , "xanat"  //excep
        , true
        ,0
        ,0
    );

    #endregion    
    #endregion

    #region Constructeur
    /// <summary>
    /// Arguments in order are the content prefab name, x and y position, window name key, whether a
    /// Lyoko connection is needed, and x and y size. Every static instance passes 0 for both sizes.
    /// No window exists yet; createAll builds it.
    /// </summary>
    public ActionsF(
        string REFfcp = "",
        float crdX = 0,
        float crdY = 0,
        string Nfenetre = "unnamed",
        bool LYOKOCONNECTneed = false,
        int sizeX = 0,
        int sizeY = 0
        )
    {
        reset_REFfcp = REFfcp;
        reset_crdX = crdX;
        reset_crdY = crdY;
        reset_Nfenetre = Nfenetre;
        reset_LYOKOCONNECTneed = LYOKOCONNECTneed;
        reset_sizeX = sizeX;
        reset_sizeY = sizeY;

        liste.AddMany(this);

        // Depends on FXanaTerrestrePrefab being the last declared instance. Adding an instance
        // after it would make firstLoad true too early.
        if (reset_REFfcp == "FXanaTerrestrePrefab")
        {
            firstLoad = true;
        }
    }

    #endregion

    /// <summary>
    /// Each call builds a new closed, inactive window for every registered action. Several actions
    /// share one prefab, such as the six anomalies, and each still gets its own window.
    /// </summary>
    public static void createAll(bool fromRestart = false)
    {
        allCreated = false;
        foreach (ActionsF action in liste)
        {
            action.etape = 0;
            action.etat = Etat.ferme;
            action.fGameObject = Object.Instantiate(Resources.Load("Autres/Fenetre")) as GameObject;
            action.fenetre = action.fGameObject.GetComponent<Fenetre>();
            // The content path is built from the prefab name, for example
            // "FContentPrefab/FScannersPrefab".
            action.fenetre.Init(action, "FContentPrefab/" + action.reset_REFfcp, action.reset_crdX, action.reset_crdY, action.reset_Nfenetre, action.reset_LYOKOCONNECTneed, action.reset_sizeX, action.reset_sizeY);
            action.fGameObject.SetActive(false);
            action.needLyokoConnect = action.reset_LYOKOCONNECTneed;
            action.audioSourceFenetre = action.fenetre.audioSourceFenetre;
            // allCreated only turns true at this entry, so it relies on the entry staying last in
            // liste.
            if (action.reset_REFfcp == "FXanaTerrestrePrefab")
            {
                // On a restart, allActionsLoaded is left as it already is.
                if (!fromRestart)
                {
                    finishAll();
                }
                allCreated = true;
            }
        }
    }

    public static void finishAll()
    {
        allActionsLoaded = true;
    }

    public static void instancierF(GameObject f, string _nomPrefab, float _crdX, float _crdY, string _nom, bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0)
    {
    }

    /// <summary>
    /// The index is the declaration position. An index outside the list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static ActionsF GetByID(int a)
    {
        return liste[a];
    }

    /// <summary>
    /// Per-window timer hooks. The base versions do nothing.
    /// </summary>
    public virtual void updateTimers() { }

    /// <summary>
    /// Permet d'utiliser les bgouton du bouton personnalisé : bhd
    /// </summary>
    public void bhd_btn02()
    {
        fenetre.bhd_btn02();
    }

    public virtual void updateTimersFast() { }

    /// <summary>
    /// Permet d'executer si la fenetre est fermé ou fermer si elle est déjà ouverte.
    /// </summary>
    public void executeOrClose()
    {
        // Only animzoom2 closes the window. Any other state goes through execution, which reports
        // a window that is not closed as already open.
        if(this.etat == Etat.animzoom2)
        {
            this.fermer();
        }
        else
        {
            this.execution();
        }
    }

    /// <summary>
    /// Execute les premiere instructions d'ouverture de la fenetre. Vérification de la connexion lyoko.
    /// </summary>
    /// <param name="withErrorMessage">TRUE si la fenetre ouverte de se soucis que la fenetre est déjà ouverte.</param>
    public virtual void execution(bool withErrorMessage = true)
    {
        // Without a Lyoko connection, a window that needs one only shows a message. procedureLink
        // is not notified.
        if (needLyokoConnect)
        {
            if (connexionLyoko.etatConnexion)
            {
                suiteExecution(withErrorMessage);
            }
            else
            {
                MSG.aff("connexionLyokoNeeded");
            }
        }
        else
        {
            suiteExecution(withErrorMessage);
        }
    }

    /// <summary>
    /// Suite de l'éxecution de l'ouverture de la fenetre.
    /// </summary>
    void suiteExecution(bool withErrorMessage = true)
    {
        // Only a closed window opens. In any other state the call is silent unless
        // withErrorMessage is set.
        if (this.etat == Etat.ferme)
        {
            this.fenetre.ouvrir(withErrorMessage);
        }
        else if (withErrorMessage)
        {
            MSG.affDEJAouvert(fenetre.nf);
            if (procedureLink != null)
            {
                procedureLink.msg_deja_init();
            }
        }
    }

    #region INIT
    public virtual void initialisation(FContentPrefab fenetreGameObject)
    {

    }
    #endregion

    /// <summary>
    /// Lifecycle hooks for subclasses. The base versions do nothing.
    /// </summary>
    public virtual void onOpenCall()
    {
    }

    public virtual void onOpenStarted()
    {
    }

    public virtual void onOpenFinished()
    {

    }

    public virtual void onCloseStarted()
    {

    }

    public virtual void onCloseFinished()
    {

    }

    /// <summary>
    /// By default a window asks for no energy.
    /// </summary>
    public virtual bool askForEnergie()
    {
        return false; 
    }

    /// <summary>
    /// Base reset does nothing. RAZ calls raz on specific instances only.
    /// </summary>
    public virtual void raz()
    { }

	/// <summary>
    /// Rapproche la fenetre d'action au premier plan.
    /// </summary>
    public void pushFront()
    {
        this.fenetre.pushFront();
    }

    /// <summary>
    /// Permet de fermer la fenetre d'action
    /// </summary>
    public void fermer()
    {
        this.fenetre.fermer();
    }

    /// <summary>
    /// RETURN TRUE SI la fenetre est ouverte, minimiser, ou en train de s'ouvrir ou de se fermer
    /// RETURN FALSE sinon
    /// </summary>
    public bool isOpen()
    {
        // Tests the raw values 1 and 2, so the result depends on which Etat members carry those
        // values.
        if (this.etat == 1 || this.etat == 2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ouvrir une fenetre, sans message d'erreur.
    /// </summary>
    public void ouvrir()
    {
        // Goes straight to fenetre.ouvrir, skipping the Lyoko connection check made by execution.
        this.fenetre.ouvrir(false);
    }

    /// <summary>
    /// MINIMISE la fenetre en bas à gauche de l'écran et appelle la méthode du même nom dans FContentPrefab
    /// </summary>
    public void minimiser(bool manual = true)
    {
        this.fenetre.minimiser(manual);
    }

    public void maximiser(bool manual = true)
    {
        this.fenetre.maximiser(manual);
    }

    public void agrandirTaille(bool manual = true)
    {
        this.fenetre.agrandirTaille(manual);
    }

    public void reduireTaille(bool manual = true)
    {
        this.fenetre.reduireTaille(manual);
    }

    public bool isTailleReduite()
    {
        return fenetre.tailleReduite;
    }

    public GameObject GetBarreBasse()
    {
        return fenetre.barreb;
    }

    /// <summary>
    /// Rend le content de la fenetre visible (c'est un booleen dans FContentPrefab)
    /// </summary>
    public void unhide()
    {
        fenetre.content.RendreVisible();
    }

    /// <summary>
    /// Rend le content de la fenetre invisible (c'est un booleen dans FContentPrefab)
    /// </summary>
    public void hide()
    {
        this.fenetre.content.RendreInvisible();
    }

    public void hideComplete()
    {
        fenetre.gameObject.SetActive(false);
    }

    public void unhideComplete()
    {
        fenetre.gameObject.SetActive(true);
    }

    public bool isVisible()
    {
        return fenetre.content.visible;
    }

    /// <summary>
    /// Place la fenetre au premier plan sur un axe.
    /// </summary>
    public void setSiblingTo(int a)
    {
        fenetre.setSiblingTo(a);
    }

    /// <summary>
    /// rotation de la fenetre : 90deg
    /// </summary>
    public void rotate90()
    {
        // The rotation is set, not added, so repeated calls keep it at 90 degrees.
        fenetre.gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);
    }

    /// <summary>
    /// MAJ du nom de la fenetre en base (depuis textName)
    /// </summary>
    public void UpdateName()
    {
        fenetre.UpdateName(true);
    }

    /// <summary>
    /// Ferme chaque fenetre (appelle FONCTION fenetre.fermer sur chacune des fenetres
    /// </summary>
    public static void closeAll()
    {
        foreach (ActionsF action in liste)
        {
            action.fermer();
        }
    }
    /// <summary>
    /// Debug, kadikeon and commandes are always kept. In mission mode no window is deleted at all,
    /// yet kadikeon and commandes are still restored if minimised.
    /// </summary>
    public static void closeAll_FromRvlp()
    {
        for (int i = 0; i < liste.Count; i++)
        {
            if (liste[i] is ActionsDebug || liste[i] is ActionsKadikeon || liste[i] is ActionsCommandes) { continue; }
            if (VarG.ModeMission)
            {
                //RVLP n'existe pas dans le mode mission
                continue;
            }
            // This is the same deletion call that RAZ.closeAllDirectly uses.
            liste[i].fenetre.suppression(true);
        }

        if (kadikeon.fenetre.minimized)
            kadikeon.maximiser();

        if(commandes.fenetre.minimized)
            commandes.maximiser();

    }
    /// <summary>
    /// Execute chaque fenetre, c'est à dire appelle FONCTION ouvrir() sur chacune des fenetres 
    /// </summary>
    public static void executeAll()
    {
        // Error messages stay on, so every window that is not closed reports itself as already
        // open.
        foreach (ActionsF action in liste)
        {
            action.execution();
        }
    }

    /// <summary>
    /// Windows without needLyokoConnect are left as they are.
    /// </summary>
    public static void closeByLyokoDeconnexion()
    {
        foreach (ActionsF a in liste)
        {
            if (a != commandes && a.needLyokoConnect)//on exclue commandes de la fermeture des fenetres pour pouvoir accéder à la console
            {
                if (VarG.ModeMission)
                {
                    a.fermer();//on minimize pas les fenetre qui ont besoin de lyokoconnection dans le cas du mode mission
                }
                else
                {
                    a.fermer();
                }
            }
        }
    }

}
