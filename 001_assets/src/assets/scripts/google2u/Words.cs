/*	this file is the container for the Google sheet data, 
	in particular it contains :
		-  the content as lines of various properties
		- the enum for the list of all accessible entries
	
	the enum allow you to use it as the index in the code,
	this allow to avoid to use hard coded string keys 
*/
using System.Collections.Generic;
using System;
using UnityEngine;


namespace Google2u
{
	/// <summary>
	/// Keeps one shared table of 566 text rows, each made of a key plus five translated strings,
	/// and hands rows out either by rowIds value or by that value's name. The private constructor
	/// fills Rows with one Add call per row. The nested holder class builds the only instance the
	/// first time Instance is read. Each lookup casts the enum to int and indexes Rows directly, so
	/// the nth Add call must stay aligned with the nth rowIds member. When a name does not parse or
	/// an index falls outside the list, the getters log through Debug.LogError and return null.
	/// </summary>
	public sealed class Words : IGoogle2uDB
	{
		/// <summary>
		/// Lists the row keys as plain strings, in the same order as the rowIds members and the Add
		/// calls in the constructor. So index 9 here is "tour", just as (int)rowIds.tour is 9 and
		/// Rows[9] is the tower row. The getters parse names against rowIds rather than searching
		/// this array. A key added here alone is therefore neither parseable nor retrievable; a new
		/// key must go at the same position in all three lists.
		/// </summary>
		public string[] rowNames = {
			"commandenonEntrer",
			"commandFalse",
			"commandeInutilisable",
			"commandeInutilisableJEU",
			"commandeInutilisableMISSION",
			"procedure",
			"procCorresp",
			"notransport",
			"virtualization",
			"tour",
			"territoire",
			"mvoice",
			"ouvert",
			"deja",
			"complete",
			"disconnect",
			"connect",
			"init",
			"noinit",
			"activ",
			"desactiv",
			"dispo",
			"indispo",
			"indispoVersion",
			"annuler",
			"commencer",
			"terminer",
			"selected",
			"selection",
			"found",
			"notfound",
			"locked",
			"unlocked",
			"localisee",
			"verbelocaliser",
			"verbeutilise",
			"enCours",
			"ctt3",
			"OuvreF",
			"CloseF",
			"bloqueEntreMonde",
			"IDphoneReconnu",
			"inversClim",
			"pasTourReperee",
			"tourActivePar",
			"razScanSave",
			"razScanProgress",
			"nosectordisplay",
			"retour",
			"retourP",
			"mission_restart",
			"mission_next",
			"mission_resultats",
			"mission_resultat_win",
			"resultats",
			"gametime",
			"mostKilledMonster",
			"virtTotal",
			"nbXanatif",
			"nbDexanatif",
			"timelineCreated",
			"anomalyCaused",
			"favoritesSector",
			"favoriteLG",
			"frontiereRescue",
			"lostLG",
			"mission_menu",
			"menuprincipal",
			"nomreadme",
			"campaignmode",
			"customgame",
			"quickgame",
			"help",
			"medias",
			"configurationGenerale",
			"configurationXana",
			"operatorSc",
			"othergames",
			"about",
			"siteOfficiel",
			"videos",
			"noreponse",
			"lgPerdu",
			"perduF",
			"materCodeShut",
			"materCode",
			"startgame",
			"fullscreenonoff",
			"fullscreen",
			"difficulty",
			"aucun",
			"aucun_fem",
			"low",
			"low_fem",
			"normal",
			"normal_fem",
			"high",
			"high_fem",
			"veryhigh",
			"veryhigh_fem",
			"easy",
			"hard",
			"quitter",
			"quitterp",
			"startGame",
			"codeTerreOblig",
			"modifAdn",
			"connexionLyokoauto",
			"connexionCarthageauto",
			"sp",
			"aelitaOnLyoko",
			"costumes",
			"costumechoix_0",
			"costumechoix_1",
			"xanatified",
			"williamXana",
			"franzHopperAlive",
			"lyokoOnStartup",
			"garageSkidOnStartup",
			"skidbladnirOnStartup",
			"kadicTrouble",
			"initiative",
			"reactivity",
			"xanaMonsterQuantity",
			"xanaReplikaQuantity",
			"xanaAttackOnStartup",
			"xanaDnaAttacks",
			"xanaEarthAttacks",
			"xanaSectorAttacks",
			"xanaCoreAttacks",
			"xanaSkidbladnirAttacks",
			"xanaScyphozoaUse",
			"xanaGuardianUse",
			"xanaPolymorphUse",
			"xanaKolossusUse",
			"saison",
			"configtype",
			"configgeneral",
			"configxana",
			"preferences",
			"options",
			"custom",
			"aleatoire",
			"peDesactiv",
			"peActiv",
			"sousTitre",
			"initTerminer",
			"desactiverPE",
			"aelitaException",
			"enCombatDevirtNO",
			"devirtmaxAtteint",
			"devirtDejaPret",
			"noVirtDevirtImp",
			"estEntréTour",
			"estArriveLimite",
			"lyokog",
			"monstres",
			"lyokoguerriers",
			"noVirt",
			"noScann",
			"scanBlocage",
			"scandeBlocage",
			"scanIndispo",
			"majIdentifiants",
			"ErreurCoord",
			"valuesError",
			"crd",
			"transfsave",
			"transfimpo",
			"dejaEnDevirt",
			"notransf",
			"autreScan",
			"Dejascanvirt",
			"scannEnCours",
			"scanner",
			"scanned",
			"transferV",
			"scanV",
			"virtV",
			"infront",
			"Mperdu",
			"Mmater",
			"Mdemater",
			"pasVirt",
			"pasMater",
			"saveTransf",
			"ErrorNoVirtZone",
			"virtCible",
			"adesactiver",
			"empecheXana",
			"valeurIncorrecte",
			"fAnomalieActiv",
			"fAnomalieDesactiv",
			"procTransfImpo",
			"procDevirtEnCours",
			"fTransitionOpen",
			"phoneNotOpen",
			"MdejaConducteur",
			"localInit",
			"localImpo",
			"localTerm",
			"rechercheEnCours",
			"search",
			"fermetureIndispo",
			"redimensionneIndispo",
			"reducImpo",
			"agrandImpo",
			"progIndispo",
			"foncIndispo",
			"erreurRVLPsec",
			"recherchePhone",
			"affichagePetro",
			"brouillagePhone",
			"debrouillagePhone",
			"desactiverInhib",
			"isEnRoute",
			"arriveUsine",
			"gameOver_meteorite",
			"indispoCond",
			"toucheConfig",
			"controleSatPasOuvert",
			"controleSatDejaDebloq",
			"bloquerperso",
			"blocageBus",
			"viensUsine",
			"retourneUsine",
			"isIndispo",
			"isIndispoMission",
			"inhibiteurs",
			"correctionADN",
			"LGmanqueMelangeADN",
			"protectionInhib",
			"tourADN_pas_adapt",
			"pasDansTour",
			"tourKoImpo",
			"tropPassagers",
			"connexionSite",
			"newVersionAV",
			"NOnewVersionAV",
			"connexionEchec",
			"upVmanque",
			"upVcalibrage",
			"uneSeuleRechargeFleches",
			"devirtImpoParalyser",
			"ImpoXanatif",
			"ImpoInconscient",
			"ImpoAdn",
			"cloneErreur",
			"cloneErreur2",
			"cloneCreate",
			"cloneTempsEcouler",
			"cloneIA",
			"connexionLyoko",
			"autoconnexionLyoko",
			"autoconnexionCv",
			"attackUnavailable",
			"blocChute",
			"blocPassagerSur",
			"blocConduitPar",
			"blocConfusion",
			"blocGel",
			"blocXanaControl",
			"blocSuperSmoke",
			"blocParalysie",
			"blocTransporteur",
			"blocAttendsDevirt",
			"blocInconscient",
			"rassemblementAC",
			"lockAC",
			"sortirT",
			"entrerT",
			"activerClef",
			"extremeTerritoire",
			"noScannerAvailable",
			"noScannerSelected",
			"depowerScannerImpoPeople",
			"powerScanner",
			"depowerScanner",
			"territoireDejaCree",
			"manqueEnergieProgOFF",
			"energieRestante",
			"pasAssezEnergie",
			"configTransfertTour",
			"noEnergyToRecup",
			"planifReconstruction",
			"ImpoplanifReconstructionAbsente",
			"debutReconstructionLyoko",
			"reconstr",
			"decryptDejaEffect",
			"aucuneTourForDecrypt",
			"journalPasPret",
			"doubleActivationImpo",
			"xanadesactive",
			"tour_control_SansAelita",
			"intelligence",
			"idUniversel",
			"limitedAccess",
			"passage",
			"gameOver_dataStolen",
			"gameOver_explosion",
			"gameOver_xanaClefsLyoko",
			"affReseauImpo",
			"devMortelle",
			"devMortelle1",
			"connexionLyokoNeeded",
			"impoInDestruct",
			"garageSkid",
			"arena",
			"clef",
			"coeurLyoko",
			"interfaceXana",
			"polesud",
			"polenord",
			"ascenseur",
			"tunnelTerritoire",
			"impomonterVehicule_carTour",
			"impomonterVehicule_carBougeTour",
			"descendre",
			"monter",
			"ouvertureArenaGauche",
			"ouvertureArenaDroite",
			"labyrintheStart",
			"labyrintheStop",
			"labyrintheFermeture",
			"labyrintheResolu",
			"estArriveClef",
			"activeClef",
			"clefImpo",
			"estArriveInterface",
			"interrompreInterface",
			"connecterInterface",
			"connexionInterface",
			"interruptionInterface",
			"terminerInterface",
			"impoInterfaceUtilisation",
			"carthageVirtLimit",
			"codesADNvol",
			"codesADNvolSuite",
			"codesADNrecupere",
			"tunneldef",
			"tunnelpasdef",
			"ouvertArenaImpo",
			"ouvertImpossibleCouloir",
			"ouvertImpossibleLabyrinthe",
			"rebootImpoTime",
			"fermeAutoFconnexioncvLink",
			"tourutilisee",
			"kiwi_help",
			"kiwi_news",
			"kiwi_forumfr",
			"kiwi_fb",
			"kiwi_ask",
			"kiwi_videos",
			"kiwi_faq",
			"kiwi_bugreport",
			"loading",
			"creerPar",
			"credits_createdBy",
			"credits_basedOn",
			"credits_thanksBeta",
			"credits_thanksTranslators",
			"credits_thanksAnonymous",
			"credits_thanksSpecial",
			"newspage",
			"facebookpage",
			"trailer",
			"socialNetwork",
			"quality",
			"motionBlur",
			"camSensibility",
			"superComputerBGNoise",
			"resetAll",
			"screenFolder",
			"screenshot",
			"fermeImpoDevirtEnCours",
			"fermeTransportImpo",
			"fermeTransportAuto",
			"fermeLinkAuto",
			"transpImpoSurface",
			"transpImpoCarthage",
			"ADNstate_supersmoke",
			"ADNstate_poison",
			"ADNstate_gel",
			"ADNstate_confus",
			"ADNstate_triplicata",
			"state_inconscient",
			"supervitesseImpo",
			"supervitesse",
			"conducteur",
			"passager",
			"pasapas",
			"victoire",
			"defaite",
			"egalite",
			"combat",
			"attenteTour",
			"attenteCombat",
			"debutCombat",
			"tempsCombat",
			"codeLyoko",
			"codeEarth",
			"retrieveData",
			"connectData",
			"destroySector",
			"devImpoAelita",
			"testDejaCommencer",
			"changeT",
			"emplacements",
			"entities",
			"overvehicule",
			"strategies",
			"avoidfights",
			"actions",
			"noAction",
			"exeAction",
			"agirTourImpoIsKo",
			"manqueAP",
			"actionPoint",
			"healPoint",
			"devierAtk",
			"att_normale_name",
			"att_puissante_name",
			"att_massive_name",
			"att_speciale_name",
			"att_normale_description",
			"att_puissante_description",
			"att_massive_description",
			"att_normale_aelita",
			"att_puissante_aelita",
			"att_massive_aelita",
			"att_speciale_aelita",
			"att_speciale_aelita_description",
			"att_normale_odd",
			"att_puissante_odd",
			"att_massive_odd",
			"att_speciale_odd",
			"att_speciale_odd_description",
			"att_normale_ulrich",
			"att_puissante_ulrich",
			"att_massive_ulrich",
			"att_speciale_ulrich",
			"att_speciale_ulrich_description",
			"att_normale_yumi",
			"att_puissante_yumi",
			"att_massive_yumi",
			"att_speciale_yumi",
			"att_speciale_yumi_description",
			"att_normale_william",
			"att_puissante_william",
			"att_massive_william",
			"att_speciale_william",
			"att_speciale_william_description",
			"att_normale_krabe",
			"att_puissante_krabe",
			"att_massive_krabe",
			"att_normale_kankrelat",
			"att_puissante_kankrelat",
			"att_massive_kankrelat",
			"att_normale_megatank",
			"att_puissante_megatank",
			"att_massive_megatank",
			"att_normale_frolion",
			"att_puissante_frolion",
			"att_massive_frolion",
			"att_normale_block",
			"att_puissante_block",
			"att_massive_block",
			"att_normale_tarentule",
			"att_puissante_tarentule",
			"att_massive_tarentule",
			"att_normale_manta",
			"att_puissante_manta",
			"att_massive_manta",
			"att_normale_manta_noire",
			"att_puissante_manta_noire",
			"att_massive_manta_noire",
			"att_normale_rampant",
			"att_puissante_rampant",
			"att_massive_rampant",
			"att_normale_kolosse",
			"att_puissante_kolosse",
			"att_massive_kolosse",
			"att_speciale_kolosse",
			"puissanceSpectre",
			"etatSpectre",
			"etat1Spectre",
			"etat2Spectre",
			"etat3Spectre",
			"seuilDegats",
			"spectredetect",
			"gameOver_spectre",
			"identiteSpectre0",
			"identiteSpectre1",
			"identiteSpectre2",
			"identiteSpectre3",
			"identiteSpectre4",
			"identiteSpectre5",
			"identiteSpectre6",
			"identiteSpectre7",
			"identiteSpectre8",
			"identiteSpectre9",
			"scFrance",
			"scFrance2",
			"scJapon",
			"scJapon2",
			"scAmazonie",
			"scAmazonie2",
			"scNvMexique",
			"scNvMexique2",
			"scSiberie",
			"scSiberie2",
			"scEspace",
			"scEspace2",
			"montagne",
			"desert",
			"banquise",
			"foret",
			"carthage",
			"replikamontagne",
			"replikadesert",
			"replikaforet",
			"replikabanquise",
			"replikacarthage",
			"reseauLyoko",
			"reseauReplikaMontagne",
			"reseauReplikaDesert",
			"reseauReplikaForet",
			"reseauReplikaBanquise",
			"reseauReplikaCarthage",
			"aelita",
			"odd",
			"ulrich",
			"yumi",
			"jeremie",
			"william",
			"franz",
			"hopper",
			"anthea",
			"overbike",
			"overwing",
			"overboard",
			"rorkal",
			"navskid",
			"skidbladnir",
			"transporteur",
			"krabe",
			"block",
			"kankrelat",
			"frolion",
			"tarentule",
			"megatank",
			"gardien",
			"meduse",
			"manta",
			"manta_noire",
			"rampant",
			"kolosse",
			"kalamar",
			"kongre",
			"rekin",
			"clone_polymorphe",
			"clone",
			"clone_aelita",
			"manta_hopper",
			"rampant_hopper",
			"test"
		};
		/// <summary>
		/// Backs every lookup. The getters use the rowIds value as a list index, so a row's
		/// position is its identity. As a field initializer this runs before the constructor body,
		/// which is why the Add calls below find a list to append to. The list is public and can be
		/// changed from outside. Inserting or removing an element shifts every later index, and
		/// each following enum value then returns its neighbouring row.
		/// </summary>
		public List<WordsRow> Rows = new List<WordsRow> ();

		/// <summary>
		/// Private, so the one instance comes from NestedWords.instance and code outside this class
		/// cannot build a second table. It runs once, the first time Instance is read, and appends
		/// all 566 rows in enum order. After it returns, Rows.Count is 566 and the valid indices
		/// are 0 to 565.
		/// </summary>
		private Words ()
		{
			// Row 0, matching commandenonEntrer=0 in rowIds. Each WordsRow takes the key first and
			// then five texts. Across these rows the texts read as English, French, Italian,
			// Spanish and Polish, in that order. A new row that breaks that order puts its texts
			// in columns that hold another language in every other row.
			Rows.Add (new WordsRow ("commandenonEntrer", "command not typed", "commande non entrée", "comando non inserito", "comando no introducido", "nie wprowadzono komendy"));
			// Row 1. GetRow(rowIds.commandFalse) casts the value to 1 and returns this element.
			// The key string passed to the constructor plays no part in that lookup, so a key
			// typed differently here from the enum member would still be returned for that member.
			Rows.Add (new WordsRow ("commandFalse", "unknown command", "commande inconnue", "comando errato", "comando desconocido", "nieznana komenda"));
			// Row 2. Nothing in this class substitutes or formats the texts, so callers receive
			// them exactly as written here, including any marker-like words.
			Rows.Add (new WordsRow ("commandeInutilisable", "undefinedMSG", "MSGnondefini", "MSGnondefinito", "Mensaje no definido", "niezdefiniowana MSG"));
			Rows.Add (new WordsRow ("commandeInutilisableJEU", "command unavailable in this game mode", "commande indisponible dans ce mode de jeu", "comando inutilizzabile in questa modalità", "comando no disponible en este modo", "komenda niedostępna w tym trybie gry"));
			Rows.Add (new WordsRow ("commandeInutilisableMISSION", "command unavailable in this mission", "commande indisponible dans cette mission", "comando inutilizzabile in questa missione", "comando no disponible en esta misión", "komenda niedostępna w tej misji"));
			// Row 5 holds the same abbreviation in all five text columns. It still needs its own
			// row because lookups go by position, not by text. Removing it would shift rows 6 to
			// 565 down by one, and each later enum value would return the row after its own.
			Rows.Add (new WordsRow ("procedure", "proc.", "proc.", "proc.", "proc.", "proc."));
			// Row 6 shares its leading abbreviation with row 5, but the two keys are separate
			// rows, so editing the text of one does not carry over to the other.
			Rows.Add (new WordsRow ("procCorresp", "corresponding proc.", "proc. correspondante", "proc. corrispondente", "proc. correspondiente", "proc. odpowiadająca"));
			Rows.Add (new WordsRow ("notransport", "no vehicle", "aucun véhicule", "nessun veicolo", "sin vehículo", "brak pojazdu"));
			Rows.Add (new WordsRow ("virtualization", "virt.", "virt.", "virt.", "virt.", "virt."));
			// Row 9, reached by rowIds.tour, by the name "tour" and also by the numeric string
			// "9", since Enum.Parse accepts digits as well as member names.
			Rows.Add (new WordsRow ("tour", "tower", "tour", "torre", "torre", "wieża"));
			// Row 10. Enum.Parse combines comma-separated names with a bitwise OR. So
			// GetRow("tour,territoire") computes 9 | 10 = 11 and returns row 11 below, not either
			// of these two rows.
			Rows.Add (new WordsRow ("territoire", "sector", "territoire", "settore", "sector", "sektor"));
			// Row 11, the row that the combined name "tour,territoire" lands on, since binary 1001
			// OR 1010 gives 1011. Any comma-separated input resolves to the OR of its members'
			// indices, whatever row that happens to be.
			Rows.Add (new WordsRow ("mvoice", "voice", "voix", "voce", "voz", "głos"));
			// Rows 12 to 20 hold single adjectives. Their French and Italian texts carry both
			// gender endings in parentheses inside one string. Other adjectives further down
			// instead get separate base and feminine rows, such as aucun and aucun_fem.
			Rows.Add (new WordsRow ("ouvert", "opened", "ouvert(e)", "aperto(a)", "abierto", "otwarte"));
			// Row 13. The combined name "procedure,tour" parses to 5 | 9 = 13 and so returns this
			// row, another case where a comma in the input picks a row unrelated to either name.
			Rows.Add (new WordsRow ("deja", "already", "déjà", "già", "ya", "już"));
			Rows.Add (new WordsRow ("complete", "complete", "completé(e)", "completato(a)", "completado/a", "gotowe"));
			Rows.Add (new WordsRow ("disconnect", "disconnected", "déconnecté(e)", "disconnesso(a)", "desconectado/a", "rozłączono"));
			Rows.Add (new WordsRow ("connect", "connected", "connecté(e)", "connesso(a)", "conectado/a", "połączono"));
			Rows.Add (new WordsRow ("init", "initialized", "initialisé(e)", "inizializzato(a)", "inicializado/a", "zainicjonowano"));
			Rows.Add (new WordsRow ("noinit", "not initialized", "non initialisé(e)", "non inizializzato(a)", "no inicializado/a", "nie zainicjonowano"));
			// Rows 19 and 20 put the enabled text before the disabled one. Several later on/off
			// pairs use the reverse order, so the pairs do not share one fixed offset from a flag
			// to a row.
			Rows.Add (new WordsRow ("activ", "enabled", "activé(e)", "attivato(a)", "activado/a", "włączone (o)"));
			Rows.Add (new WordsRow ("desactiv", "disabled", "desactivé(e)", "disattivato(a)", "desactivado/a", "wyłączone (o) "));
			// Rows 21 and 22 are adjacent opposites. (int)rowIds.dispo + 1 is indispo only because
			// of this ordering. Code that depends on such arithmetic breaks as soon as a row is
			// inserted between them.
			Rows.Add (new WordsRow ("dispo", "available", "disponible", "disponibile", "disponible", "dostępne"));
			Rows.Add (new WordsRow ("indispo", "unavailable", "indisponible", "non disponibile", "no disponible", "niedostępne"));
			// Row 23. The product name inside the text is part of the stored string in every
			// column, so changing it means editing all five texts here.
			Rows.Add (new WordsRow ("indispoVersion", "available in a future version of the IFSCL", "disponible dans une future version de l'IFSCL", "disponibile in una versione futura dell'IFSCL", "disponible en versiones futuras de IFSCL", "dostępne w przyszłych wersjach IFSCL"));
			// Rows 24 to 26 hold past-tense state words. The gendered endings again live inside
			// the French, Italian and Spanish strings rather than in separate keys.
			Rows.Add (new WordsRow ("annuler", "cancelled", "annulé(e)", "annullato(a)", "anulado/a", "anulowano"));
			Rows.Add (new WordsRow ("commencer", "started", "commencé(e)", "iniziato(a)", "iniciado/a", "rozpoczęte"));
			Rows.Add (new WordsRow ("terminer", "completed", "terminé(e)", "terminato(a)", "terminado/a", "zakończono"));
			Rows.Add (new WordsRow ("selected", "selected", "sélectionné(e)", "selezionato(a)", "seleccionado/a", "wybrano"));
			Rows.Add (new WordsRow ("selection", "selection", "sélection", "selezione", "selección", "wybór"));
			Rows.Add (new WordsRow ("found", "found", "trouvé(e)", "trovato(a)", "encontrado/a", "znaleziono"));
			Rows.Add (new WordsRow ("notfound", "not found", "non trouvé(e)", "non trovato(a)", "no encontrado/a", "nie znaleziono"));
			Rows.Add (new WordsRow ("locked", "locked", "bloqué(e)", "bloccato(a)", "bloqueado/a", "zablokowano"));
			Rows.Add (new WordsRow ("unlocked", "unlocked", "débloqué(e)", "sbloccato(a)", "desbloqueado/a", "odblokowano"));
			Rows.Add (new WordsRow ("localisee", "spot", "repéré(e)", "identificato(a)", "identificado/a", "zidentyfikowano"));
			Rows.Add (new WordsRow ("verbelocaliser", "locate", "localiser", "localizza", "localizar", "lokalizuj"));
			Rows.Add (new WordsRow ("verbeutilise", "uses", "utilise", "usa", "usa", "użycia"));
			Rows.Add (new WordsRow ("enCours", "ongoing", "en cours", "in corso", "en curso", "w trakcie"));
			// Row 37. The key ctt3 is an identifier like any other. GetRow("ctt3") and
			// GetRow("37") both return this row, while "CTT3" fails because Enum.Parse is called
			// without ignoring case.
			Rows.Add (new WordsRow ("ctt3", "return", "reprendre", "riprendi", "reanudar", "powrót"));
			// Rows 38 and 39 start with capital letters, unlike most keys. String lookups must
			// copy that capitalisation, so "ouvreF" returns null after a logged error.
			Rows.Add (new WordsRow ("OuvreF", "opening window", "ouverture fenêtre", "apertura finestra", "abriendo ventana", "otwieranie okna"));
			Rows.Add (new WordsRow ("CloseF", "closing window", "fermeture fenêtre", "chiusura finestra", "cerrando ventana", "zamykanie okna"));
			// Row 40. Texts can be whole sentences, and nothing here limits their length, so any
			// width limit has to be applied where the text is laid out.
			Rows.Add (new WordsRow ("bloqueEntreMonde", "locked between two worlds, more memory needed", "bloqué(e) entre les mondes, trouve de la puissance mémoire", "bloccato(a) tra i due mondi, richiesta energia della memoria", "atrapado entre dos mundos - se necesita más memoria", "zablokowano pomiędzy światami z powodu braku pamięci"));
			Rows.Add (new WordsRow ("IDphoneReconnu", "recognized identity: parameters", "identité reconnue : paramètres", "identità riconosciuta : parametri", "identidad reconocida: parámetros", "tożsamość rozpozanana: parameters"));
			Rows.Add (new WordsRow ("inversClim", "cooldown inverted", "refroidissement inversé", "raffreddamento inverso", "refrigeración invertida", "odwrócenie układu chłodzenia"));
			Rows.Add (new WordsRow ("pasTourReperee", "no activated tower identified", "aucune tour activée repérée", "nessuna torre attiva identificata", "no se han encontrado torres activadas", "niezidentyfikowano żadnej aktywnej wieży"));
			// Row 44. The texts end on a preposition and read as the start of a phrase. This class
			// only returns the stored string; anything that completes the phrase is added by the
			// caller.
			Rows.Add (new WordsRow ("tourActivePar", "tower activated by", "tour activée par", "torre attivata da", "torre activada por", "wieża została aktywowana przez"));
			// Rows 45 and 46 share the raz prefix in their keys. The getters match only whole
			// member names, so a prefix such as "raz" on its own does not parse and yields null.
			Rows.Add (new WordsRow ("razScanSave", "reset transfers saved", "raz transferts sauvegardés", "reset salvataggi di trasferimento", "reiniciar transmisiones guardadas", "zresetuj zapisane transfery"));
			Rows.Add (new WordsRow ("razScanProgress", "reset current scans", "raz scans en cours", "reset scansioni in corso", "reiniciar escaneos guardados", "zresetuj aktualne skany"));
			Rows.Add (new WordsRow ("nosectordisplay", "no sector to display", "aucun territoire à afficher", "nessun settore da mostrare", "ningún sector que mostrar", "brak sektora do wyświetlenia"));
			Rows.Add (new WordsRow ("retour", "back", "retour", "indietro", "atrás", "wróć"));
			// Row 49 extends the key of row 48 with one letter. The two are distinct members, and
			// a string lookup that drops the trailing P returns row 48 instead of failing.
			Rows.Add (new WordsRow ("retourP", "back to the game", "retour au jeu", "ritorna al gioco", "volver al juego", "powrót do gry"));
			Rows.Add (new WordsRow ("mission_restart", "restart", "recommencer", "riavvia", "reiniciar", "zrestartuj"));
			Rows.Add (new WordsRow ("mission_next", "next mission", "mission suivante", "prossima missione", "siguiente misión", "następna misja"));
			// Rows 52 and 53 form a pair. The key mission_resultats carries the failure text and
			// mission_resultat_win the success text, so the key chosen, not any word in it,
			// decides which outcome text a caller gets.
			Rows.Add (new WordsRow ("mission_resultats", "mission failed", "échec de la mission", "missione fallita", "misión fallida", "misja zakończona niepowodzeniem"));
			Rows.Add (new WordsRow ("mission_resultat_win", "mission completed", "mission réussie", "missione completata", "misión completada", "misja wykonana"));
			Rows.Add (new WordsRow ("resultats", "results", "resultats", "risultati", "resultados", "wyniki"));
			// Rows 55 to 65 are statistic labels. Only the labels live here; the counts shown
			// beside them come from elsewhere.
			Rows.Add (new WordsRow ("gametime", "game time", "temps de jeu", "tempo di gioco", "tiempo de juego", "czas gry"));
			Rows.Add (new WordsRow ("mostKilledMonster", "most killed monster", "monstre le plus détruit", "mostri più uccisi", "monstruo más veces destruído", "najczęściej zabijany potwór"));
			Rows.Add (new WordsRow ("virtTotal", "virtualizations", "virtualisations", "virtualizzazioni", "virtualizaciones", "wirtualizacje"));
			Rows.Add (new WordsRow ("nbXanatif", "xanatifications", "xanatifications", "xanificazioni", "xanificaciones", "xanafikacje"));
			Rows.Add (new WordsRow ("nbDexanatif", "dexanatifications", "dexanatifications", "dexanificazioni", "dexanificaciones", "dexanafikacje"));
			Rows.Add (new WordsRow ("timelineCreated", "timelines created", "lignes temporelles crées", "linee temporali create", "líneas temporales creadas", "stworzone linie czasu"));
			Rows.Add (new WordsRow ("anomalyCaused", "anomalies", "anomalies", "anomalie", "anomalías", "anomalie"));
			Rows.Add (new WordsRow ("favoritesSector", "favorite sector", "secteur préféré", "settore preferito", "sector favorito", "ulubiony sektor"));
			Rows.Add (new WordsRow ("favoriteLG", "favorite lyokowarrior", "lyokoguerrier préféré", "guerriero lyoko preferito", "Guerrero Lyoko favorito", "ulubiony wojownik Lyoko"));
			Rows.Add (new WordsRow ("frontiereRescue", "frontier rescue", "sauvetage frontière", "salvataggi dalla frontiera", "rescates de la frontera", "powroty z otchłani"));
			Rows.Add (new WordsRow ("lostLG", "lyokowarriors lost", "lyokoguerriers perdus", "guerrieri lyoko persi", "Guerreros Lyoko perdidos", "utraceni wojownicy Lyoko"));
			Rows.Add (new WordsRow ("mission_menu", "back to menu", "retour au menu", "torna al menu", "volver al menú", "powrót do menu"));
			Rows.Add (new WordsRow ("menuprincipal", "main menu", "menu principal", "menu principale", "menú principal", "menu główne"));
			Rows.Add (new WordsRow ("nomreadme", "How to play", "Comment jouer", "Come giocare", "Cómo jugar", "Jak grać"));
			// Rows 69 to 71 are the three game-mode labels in a contiguous run, so inserting a row
			// among them renumbers the rest of the table from that point on.
			Rows.Add (new WordsRow ("campaignmode", "campaign", "campagne", "campagna", "campaña", "kampania"));
			Rows.Add (new WordsRow ("customgame", "custom game", "partie personnalisée", "partita personalizzata", "partida personalizada", "gra dowolna"));
			Rows.Add (new WordsRow ("quickgame", "quick game", "partie rapide", "partita rapida", "partida rápida", "szybka gra"));
			Rows.Add (new WordsRow ("help", "help", "aide", "aiuto", "ayuda", "pomoc"));
			Rows.Add (new WordsRow ("medias", "medias", "médias", "media", "multimedia", "media"));
			Rows.Add (new WordsRow ("configurationGenerale", "general config", "configuration générale", "configurazione generale", "configuración general", "ustawienia ogólne"));
			Rows.Add (new WordsRow ("configurationXana", "xana config", "configuration xana", "configurazione lyoko", "configuración de xana", "ustawienia xany"));
			Rows.Add (new WordsRow ("operatorSc", "operator", "opérateur", "operatore", "operador", "operator"));
			Rows.Add (new WordsRow ("othergames", "Other Games", "Autres Jeux", "Altri Giochi", "Otros Juegos", "Inne Gry"));
			Rows.Add (new WordsRow ("about", "about this version...", "à propos de cette version...", "di questa versione...", "sobre esta versión...", "o tej wersji..."));
			Rows.Add (new WordsRow ("siteOfficiel", "Official website", "Site Officiel", "sito ufficiale", "Página oficial", "Oficjalna strona"));
			Rows.Add (new WordsRow ("videos", "Videos", "Videos", "Video", "Vídeos", "Wideo"));
			Rows.Add (new WordsRow ("noreponse", "no reply", "pas de réponse", "nessuna risposta", "sin respuesta", "brak odpowiedzi"));
			Rows.Add (new WordsRow ("lgPerdu", "lyokowarrior lost", "Lyokoguerrier perdu", "guerriero lyoko perso", "guerrero lyoko perdido", "Wojownik Lyoko zaginął"));
			Rows.Add (new WordsRow ("perduF", "is in the frontier between the virtual and the real world", "est dans la frontière entre le monde virtuel et réel", "è nella frontiera tra il mondo virtuale e quello reale", "está en la frontera entre el mundo virtual y el real", "jest na pograniczu świata wirtualnego i realnego"));
			Rows.Add (new WordsRow ("materCodeShut", "matercode correction interrupted", "correction matercode interrompue", "correzione codice di materializzazione interrotta", "corrección del código de materialización interrumpida", "korekta kodu materializacyjnego przerwana"));
			Rows.Add (new WordsRow ("materCode", "materialization's codes", "codes de materialisation", "codice di materializzazione", "códigos de materialización", "kody materializacyjne"));
			// Row 86, startgame with a lower-case g. A second key, startGame at row 104, differs
			// only in the case of one letter. The string getters are case-sensitive, so
			// "startgame" and "startGame" return different rows with different texts.
			Rows.Add (new WordsRow ("startgame", "start the interface", "lancer l'interface", "avvia l'interfaccia", "abrir la interfaz", "uruchom interfejs"));
			Rows.Add (new WordsRow ("fullscreenonoff", "fullscreen on/off", "plein écran on/off", "schermo intero on/off", "pantalla completa on/off", "pełen ekran on/off"));
			Rows.Add (new WordsRow ("fullscreen", "fullscreen", "plein écran", "schermo intero", "pantalla completa", "pełen ekran"));
			Rows.Add (new WordsRow ("difficulty", "difficulty", "difficulté", "difficoltà", "dificultad", "poziom trudności"));
			// Rows 90 and 91 share the English text but differ in the other four columns, so the
			// caller picks the grammatical gender by choosing the key. The same base and _fem
			// pattern repeats for low, normal, high and veryhigh through row 99.
			Rows.Add (new WordsRow ("aucun", "none", "aucun", "nessuno", "ninguno", "żaden"));
			Rows.Add (new WordsRow ("aucun_fem", "none", "aucune", "nessuna", "ninguna", "żadna"));
			Rows.Add (new WordsRow ("low", "low", "faible", "basso", "bajo", "niski"));
			// Row 93 differs from row 92 only in the Spanish and Polish columns. French and
			// Italian are identical in both, so for those languages the choice of key does not
			// change the text.
			Rows.Add (new WordsRow ("low_fem", "low", "faible", "basso", "baja", "niska"));
			Rows.Add (new WordsRow ("normal", "normal", "normal", "normale", "medio", "normalny"));
			Rows.Add (new WordsRow ("normal_fem", "normal", "normale", "normale", "media", "normalna"));
			Rows.Add (new WordsRow ("high", "high", "élevé", "alto", "alto", "wysoki"));
			// Row 97 differs from row 96 in French, Spanish and Polish, while the Italian text is
			// the same in both. Each pair has to be checked column by column to see where the
			// forms differ.
			Rows.Add (new WordsRow ("high_fem", "high", "élevée", "alto", "alta", "wysoka"));
			Rows.Add (new WordsRow ("veryhigh", "very high", "très élevé", "molto alto", "muy alto", "bardzo wysoki"));
			// Row 99 ends the gendered run. Inside rows 90 to 99 a base key plus one gives its
			// feminine form, for example 92 + 1 = 93. Outside this block there is no such rule.
			Rows.Add (new WordsRow ("veryhigh_fem", "very high", "très élevée", "molto alto", "muy alta", "bardzo wysoka"));
			Rows.Add (new WordsRow ("easy", "easy", "facile", "semplice", "fácil", "latwy"));
			Rows.Add (new WordsRow ("hard", "hard", "difficile", "difficile", "dificil", "trudny"));
			// Rows 102 and 103 differ by a trailing p in the key. A lookup that omits it gets the
			// short quit label at 102 rather than an error.
			Rows.Add (new WordsRow ("quitter", "quit", "quitter", "chiudi", "cerrar", "wyjdź"));
			Rows.Add (new WordsRow ("quitterp", "quit current game", "quitter partie en cours", "chiudere il gioco corrente", "cerrar la partida actual", "wyjdź z aktualnej rozgrywki"));
			// Row 104, startGame with a capital G; row 86 holds the lower-case key. Passing the
			// enum member avoids mixing them up, since the two members are the distinct values 86
			// and 104.
			Rows.Add (new WordsRow ("startGame", "start the game", "lancer la partie", "avvia il gioco", "empezar partida", "rozpocznij grę"));
			Rows.Add (new WordsRow ("codeTerreOblig", "earth code compulsory", "code terre obligatoire", "codice terra obbligatorio", "código tierra obligatorio", "wymagany kod ziemia"));
			// Rows 106 to 110 are option labels whose texts differ in wording between languages.
			// The columns are looked up independently, so no column relies on another for its
			// value.
			Rows.Add (new WordsRow ("modifAdn", "DNA modifications", "modifications ADN", "modificazioni dna", "modificaciones ADN", "modyfikacje DNA"));
			Rows.Add (new WordsRow ("connexionLyokoauto", "auto Lyoko Connection", "connexion Lyoko auto", "Auto-connessione a Lyoko", "conexión automática con lyoko", "automatyczne połączenie z Lyoko"));
			Rows.Add (new WordsRow ("connexionCarthageauto", "auto Carthage Connection", "connexion carthage auto", "Auto-connessione a Cartagine", "conexión automática con sector 5", "automatyczne połączenie z Kartaginą"));
			Rows.Add (new WordsRow ("sp", "auto superscan", "auto-superscan", "auto-superscanner", "superescáner automático", "automatyczny superskan"));
			Rows.Add (new WordsRow ("aelitaOnLyoko", "aelita on lyoko", "Aelita sur Lyoko", "aelita è a lyoko", "aelita en lyoko", "aelita w Lyoko"));
			Rows.Add (new WordsRow ("costumes", "costumes", "costumes", "vestiti", "trajes", "stroje"));
			// Rows 112 and 113 end in _0 and _1, so a caller can build the key from a number. For
			// example, "costumechoix_" + 1 passed to GetRow(string) gives row 113. A number with
			// no matching row, such as 2, fails the parse and returns null with a logged error.
			Rows.Add (new WordsRow ("costumechoix_0", "seasons 1,2,3", "saisons 1,2,3", "stagioni 1,2,3", "temporadas 1,2,3", "sezony 1,2,3"));
			Rows.Add (new WordsRow ("costumechoix_1", "season 4", "saison 4", "stagione 4", "temporada 4", "sezon 4"));
			Rows.Add (new WordsRow ("xanatified", "xanatified", "xanatifié(e)", string.Empty, "xanificado/a", string.Empty));
			// Rows 115 to 120 are startup option labels. Their keys mix camel case with names run
			// together, so string lookups must copy each spelling exactly.
			Rows.Add (new WordsRow ("williamXana", "xanatified william", "william xanatifié", "william xanificato", "william xanificado", "sxanafikowany William"));
			Rows.Add (new WordsRow ("franzHopperAlive", "franz hopper alive", "franz hopper vivant", "franz hopper vivo", "franz hopper vivo", "Franz Hopper żyje"));
			Rows.Add (new WordsRow ("lyokoOnStartup", "lyoko on startup", "lyoko au démarrage", "lyoko all'avvio", "lyoko al inicio", "Lyoko na starcie"));
			Rows.Add (new WordsRow ("garageSkidOnStartup", "garageskid on startup", "garage skid au démarrage", "garage skid all'avvio ", "muelle del skid al inicio", "Garaż skida na starcie"));
			Rows.Add (new WordsRow ("skidbladnirOnStartup", "skidbladnir on startup", "skidbladnir au démarrage", "skidblandnir all'avvio", "skidblandir al inicio", "Skidbladnir na starcie"));
			Rows.Add (new WordsRow ("kadicTrouble", "kadic troubles", "ennuis à kadic", "problemi al kadic", "problemas en kadic", "kłopoty w kadic"));
			Rows.Add (new WordsRow ("initiative", "initiative", "initiative", "iniziativa", "iniciativa", "inicjatywa"));
			Rows.Add (new WordsRow ("reactivity", "reactivity", "réactivité", "reattività", "reactividad", "reakcja"));
			Rows.Add (new WordsRow ("xanaMonsterQuantity", "monster quantity", "quantité de monstres", "quantità\u00A0di mostri", "número de monstruos", "ilość potworów"));
			Rows.Add (new WordsRow ("xanaReplikaQuantity", "replika quantity", "quantité de replikas", "quantità di replike", "cantidad de réplikas", "ilość replik"));
			// Rows 125 to 134 form a contiguous block of ten option labels, from 125 to 134
			// inclusive. A loop over that range reaches all of them only while no row is inserted
			// inside it.
			Rows.Add (new WordsRow ("xanaAttackOnStartup", "attack on startup", "attaque au démarrage", "attacco all'avvio", "ataques al empezar", "atak na starcie"));
			Rows.Add (new WordsRow ("xanaDnaAttacks", "dna attacks", "attaques adn", "attacchi al dna", "ataques adn", "ataki DNA"));
			Rows.Add (new WordsRow ("xanaEarthAttacks", "earth attacks", "attaques terrestres", "attacchi sulla terra", "ataques en la tierra", "ataki na ziemię"));
			Rows.Add (new WordsRow ("xanaSectorAttacks", "sectors attacks", "attaques territoires", "attacco ai settori", "ataques a los sectores", "ataki sektorów"));
			Rows.Add (new WordsRow ("xanaCoreAttacks", "lyoko's core attacks", "attaques coeur de lyoko", "attacco al cuore di lyoko", "ataques al núcleo de lyoko", "ataki rdzenia Lyoko"));
			Rows.Add (new WordsRow ("xanaSkidbladnirAttacks", "skidbladnir attacks", "attaques skidbladnir", "attacco alla skidblandnir", "ataques al skidbladnir", "ataki Skidbladnira"));
			Rows.Add (new WordsRow ("xanaScyphozoaUse", "scyphozoa use", "utilisation méduse", "utilizzo della scyphozoa", "uso de la scyphozoa", "użycia Scyfozoy"));
			Rows.Add (new WordsRow ("xanaGuardianUse", "guardian use", "utilisation gardien", "utilizzo del guardiano", "uso del guardián", "użycia strażnika"));
			Rows.Add (new WordsRow ("xanaPolymorphUse", "polymorph use", "utilisation polymorphe", "utilizzo polimorfo", "uso del clon polimorf.", "użycia polimorfa"));
			Rows.Add (new WordsRow ("xanaKolossusUse", "kolossus use", "utilisation kolosse", "utilizzo kolossus", "uso del koloso", "użycia kolosa"));
			// Row 135. A single word such as this is reached by its own key even where a longer
			// row elsewhere contains the same word.
			Rows.Add (new WordsRow ("saison", "season", "saison", "stagione", "temporada", "sezon"));
			Rows.Add (new WordsRow ("configtype", "config. type", "type config.", "tipo config.", "tipo config.", "konfig. typu"));
			Rows.Add (new WordsRow ("configgeneral", "config. generale", "config. générale", "config. generale", "config. general", "konfig. ogólna"));
			Rows.Add (new WordsRow ("configxana", "config. xana", "config. Xana", "config. Xana", "config. xana", "konfig. xany"));
			Rows.Add (new WordsRow ("preferences", "preferences", "préférences", "preferenze", "preferencias", "ustawienia"));
			Rows.Add (new WordsRow ("options", "options", "options", "opzioni", "opciones", "opcje"));
			Rows.Add (new WordsRow ("custom", "custom", "personnalisé", "personalizzato", "personalizado", "ręcznie"));
			Rows.Add (new WordsRow ("aleatoire", "random", "aléatoire", "casuale", "aleatorio", "losowo"));
			// peDesactiv comes first at 143 and peActiv second at 144. This is the reverse of the
			// nearby fAnomalieActiv (191) and fAnomalieDesactiv (192) pair, so no single offset
			// maps an on/off flag onto both pairs.
			Rows.Add (new WordsRow ("peDesactiv", "fullscreen disabled", "plein écran désactivé", "schermo intero disabilitato", "pantalla completa desactivada", "pełny ekran wyłączony"));
			Rows.Add (new WordsRow ("peActiv", "fullscreen enabled", "plein écran activé", "schermo intero abilitato", "pantalla completa activada", "pełny ekran włączony"));
			Rows.Add (new WordsRow ("sousTitre", "fictional interface of code lyoko´s supercomputer", "interface fictionelle du supercalculateur de code lyoko", "interfaccia del supercomputer della fiction\u00A0di code lyoko", "interfaz ficticia del superordenador de código lyoko", "fikcyjny interfejs superkomputera Code Lyoko"));
			Rows.Add (new WordsRow ("initTerminer", "Interface´s initialization completed", "Initialisation de l'interface terminée", "Inizializzazione interfaccia completata", "inicialización de la interfaz completada", "inicjalizacia interfejsu zakończona"));
			Rows.Add (new WordsRow ("desactiverPE", "Disable full screen mode to see opened links", "Désactive le mode plein écran pour voir les liens s'ouvrir", "disabilita la modalità a schermo intero per vedere il link aperto", "desactiva el modo pantalla completa para ver el enlace abierto", "wyłącz tryb pełnego ekranu aby zobaczyć otwarte linki"));
			// Row 148. The rule stated in the text is only wording; this class does not enforce
			// it.
			Rows.Add (new WordsRow ("aelitaException", "Only aelita get into a tower activated by xana", "Seule Aelita peut entrer dans une tour activée par Xana", "solo aelita può entrare in una torre attivata da xana", "solamente aelita puede entrar en una torre activada por xana", "tylko Aelita może wejść do wieży aktywowanej przez Xanę"));
			// Rows 149 to 152 are reasons why an action is refused. Each is a separate key, so a
			// caller shows a specific reason by passing its member rather than by editing a shared
			// text.
			Rows.Add (new WordsRow ("enCombatDevirtNO", "Devirt. unavailable : Lyokowarrior fighting", "Devirt. impossible : Lyokoguerrier en combat", "devirt. non disponibile : il guerriero lyoko sta combattendo", "desvirt. no disponible: guerrero lyoko en combate", "dewirtualizacja niedostępna: Wojownik Lyoko jest w trakcie walki"));
			Rows.Add (new WordsRow ("devirtmaxAtteint", "Max number of simultaneous devirt. reached", "Nombre max de devirt. simultanées atteint", "raggiunto il numero massimo di devirt. contemporanee", "número máximo de desvirt. simultáneas alcanzado", "maksymalna liczba jednoczesnych dewirtualizacji została osiągnięta"));
			Rows.Add (new WordsRow ("devirtDejaPret", "is already ready for devirt.", "est déjà prêt(e) à la dévirtualisation", "è già pronto per la devirt.", "ya está listo/a para la desvirt.", "jest już gotowy(a) do dewirtualizacji"));
			Rows.Add (new WordsRow ("noVirtDevirtImp", "Devirt. unavailable : Lyokowarrior not virt.", "Devirt. impossible : Lyokoguerrier non virtualisé", "devirt. non disponibile : guerriero lyoko non virtualizzato", "devirt. no disponbile: guerrero lyoko no virt.", "dewirtualizacja niedostępna: Wojownik Lyoko nie został zwirtualizowany"));
			// Row 153. Its key contains an accented é, and the enum member is spelled the same
			// way. GetRow("estEntréTour") works only if the caller's string holds that exact
			// character, so "estEntreTour" with a plain e fails to parse and returns null.
			Rows.Add (new WordsRow ("estEntréTour", "is in the tower", "est dans la tour", "è nella torre", "está en la torre", "jest w wieży"));
			Rows.Add (new WordsRow ("estArriveLimite", "has reached sector's extremity", "est arrivé(e) à l’extrémité du territoire", "ha raggiunto l'estremità del settore", "ha alcanzado el límite del sector", "dotarł(a) do końca sektora"));
			Rows.Add (new WordsRow ("lyokog", "Lyokowarrior", "Lyokoguerrier", "guerriero lyoko", "guerrero lyoko", "Wojownik Lyoko"));
			Rows.Add (new WordsRow ("monstres", "monsters", "monstres", "mostri", "monstruos", "potwory"));
			Rows.Add (new WordsRow ("lyokoguerriers", "lyokowarriors", "lyokoguerriers", "guerrieri lyoko", "guerreros lyoko", "wojownicy Lyoko"));
			Rows.Add (new WordsRow ("noVirt", "no virt. set", "n'est pas virtualisé(e)", "non è virtualizzato(a)", "no está virtualizado/a", "nie ustawiono wirtualizacji"));
			Rows.Add (new WordsRow ("noScann", "no scan set", "aucun scan effectué", "nessuna scansione impostata", "no se ha realizado ningún escaneo", "nie ustawiono skanu"));
			// Rows 160 and 161 differ in the key by the inserted "de". Both are whole member
			// names, and neither is a prefix match for the other.
			Rows.Add (new WordsRow ("scanBlocage", "blocking scan access", "accès aux scans bloqué", "bloccaggio accesso a scansione", "acceso a los escáneres bloqueado", "blokowanie dostępu do skanu"));
			Rows.Add (new WordsRow ("scandeBlocage", "unblocking scan access", "accès aux scans débloqué", "sbloccaggio accesso a scansione", "accceso a los escáneres desbloqueado", "odblokowywanie dostępu do skanu"));
			Rows.Add (new WordsRow ("scanIndispo", "scan unavailable", "scan indisponible", "scansione impossibile", "escaneo no disponible", "skan niedostępny"));
			Rows.Add (new WordsRow ("majIdentifiants", "transf/scan/virt identifiers updated", "mise à jour des identifiants transf/scan/virt", "identificatori di\u00A0trasf/scan/virt aggiornati", "identificadores de transf/scan/virt actualizados", "zaktualizowano identyfikatory transf/scan/virt"));
			// Rows 164 to 166 mix key styles, a capitalised ErreurCoord beside lower-case
			// valuesError and crd. Each string lookup must match its member's exact case.
			Rows.Add (new WordsRow ("ErreurCoord", "coordinates mismatch", "coordonnées erronées", "coordinate errate", "coordenadas erróneas", "koordynaty nieprawidłowe"));
			Rows.Add (new WordsRow ("valuesError", "values are too high or too low", "valeurs trop élevées ou trop basses", "valore troppo alto o troppo basso", "los valores son demasiado altos o bajos", "wartości są zbyt wysokie lub zbyt niskie"));
			Rows.Add (new WordsRow ("crd", "coordinates", "coordonnées", "coordinate", "coordenadas", "koordynaty"));
			Rows.Add (new WordsRow ("transfsave", "transfers saved", "transferts sauvegardés", "trasferimento salvato", "transmisión guardada", "transfery zapisane"));
			Rows.Add (new WordsRow ("transfimpo", "transfer unavailable", "transfert indisponible", "trasferimento non disponibile", "transmisión no disponible", "transfer niedostępny"));
			Rows.Add (new WordsRow ("dejaEnDevirt", "currently in devirt.", "actuellement en dévirt.", "attualmente in devirt.", "devirt. actualmente", "w trakcie dewirtualizacji"));
			Rows.Add (new WordsRow ("notransf", "untransfered", "non transféré", "non trasferito", "no transmitido", "nie transferowan(y/a)"));
			Rows.Add (new WordsRow ("autreScan", "another scan already ongoing", "autre scan déjà en cours", "è già\u00A0in corso un'altra scansione", "ya hay otro escaneo en curso", "inne skanowanie w toku"));
			Rows.Add (new WordsRow ("Dejascanvirt", "already scanned and virtualized", "déjà scanné(e) et virtualisé(e)", "è già stato scansionato e virtualizzato", "ya está escaneado/a y virtualizado/a", "już zeskanowano i zwirtualizowano"));
			Rows.Add (new WordsRow ("scannEnCours", "scan in progress", "scan en cours", "scansione in corso", "escaneo en curso", "skanowanie w toku"));
			// Rows 174 to 177: scanned and scanV hold nearly the same texts under different keys.
			// Each stays reachable only through its own index, so removing one would renumber
			// every row after it.
			Rows.Add (new WordsRow ("scanner", "scanner", "scanner", "scanner", "escaneando", "skaner"));
			Rows.Add (new WordsRow ("scanned", "scanned", "scanné(e)", "scansionato", "escaneado/a", "zeskanowano"));
			Rows.Add (new WordsRow ("transferV", "transfered", "transféré(e)", "trasferito(a)", "transmitido/a", "przetransferowano"));
			Rows.Add (new WordsRow ("scanV", "scaned", "scanné(e)", "scansionato(a)", "escaneado/a", "zeskanowano"));
			Rows.Add (new WordsRow ("virtV", "virtualized", "virtualisé(e)", "virtualizzato(a)", "virtualizado/a", "zwirtualizowano"));
			// Rows 179 to 182. The capital M prefix is part of three of the keys, so "perdu" on
			// its own does not parse and returns null.
			Rows.Add (new WordsRow ("infront", "in frontier", "en frontière", "nella frontiera", "en la frontera", "na granicy"));
			Rows.Add (new WordsRow ("Mperdu", "lost", "perdu(e)", "perso(a)", "perdido/a", "zagubiony"));
			Rows.Add (new WordsRow ("Mmater", "materialization", "matérialisation", "materializzazione", "materialización", "materializacja"));
			Rows.Add (new WordsRow ("Mdemater", "dematerialisation", "dématérialisation", "dematerializzazione", "desmaterialización", "dematerializacja"));
			Rows.Add (new WordsRow ("pasVirt", "not virtualized", "non virtualisé(e)", "non è virtualizzato(a)", "no está virtualizado/a", "nie zwirtualizowano "));
			Rows.Add (new WordsRow ("pasMater", "can´t be materialized", "ne peut pas être matérialisé", "non può essere materializzato", "no puede ser materializado/a", "nie może być zmaterializowany(a)"));
			Rows.Add (new WordsRow ("saveTransf", "saved: transfer list", "enregistré: liste des transferts", "memorizzato : lista di trasferimento", "guardado: lista de transmisión", "zapisano: lista transferów"));
			Rows.Add (new WordsRow ("ErrorNoVirtZone", "virt. error: NoVirt zone detected", "erreur virt. : zone NoVirt detectée", "errore virt: zona Virt non localizzata", "error virt.: detectada zona NoVirt", "błąd wirtualizacji: wykryto strefę NoVirt"));
			Rows.Add (new WordsRow ("virtCible", "virt. target", "cible de virt.", "posizione di virt.", "objetivo de virt.", "cel wirtualizacji"));
			Rows.Add (new WordsRow ("adesactiver", "has deactivated the tower", "a désactivé la tour", "ha disattivato la torre", "ha desactivado la torre", "dezaktywował(a) wieżę"));
			Rows.Add (new WordsRow ("empecheXana", "prevents Xana from taking control of the tower", "empêche Xana de s'approprier la tour", "impedisce a xana di impossessarsi della torre", "evita que xana tome el control de la torre", "zapobiega przejęciu wieży przez Xanę"));
			Rows.Add (new WordsRow ("valeurIncorrecte", "incorrect value", "valeur incorrecte", "valore incorretto", "valor incorrecto", "nieprawidłowa wartość"));
			// Rows 191 and 192 put the enabled text before the disabled one, the reverse of rows
			// 143 and 144.
			Rows.Add (new WordsRow ("fAnomalieActiv", "anomaly windows enabled", "fenêtres d'anomalie activées", "finestra di anomalia attivata", "ventana de anomalía activada", "okna anomalii włączone"));
			Rows.Add (new WordsRow ("fAnomalieDesactiv", "anomaly windows disabled", "fenêtres d'anomalie désactivées", "finestra di anomalia disattivata", "ventana de anomalía desactivada", "okna anomalii wyłączone"));
			Rows.Add (new WordsRow ("procTransfImpo", "transf proc. unavailable", "transf proc. indisponible", "trasf proc. non disponibile", "proc. transf no disponible", "proces transferu niedostępny"));
			Rows.Add (new WordsRow ("procDevirtEnCours", "devirt proc. ongoing", "proc. devirt en cours", "devirt proc. in corso", "proc. devirt. en curso", "proces dewirtualizacji w toku"));
			Rows.Add (new WordsRow ("fTransitionOpen", "link window open", "fenêtre de liaison ouverte", "finestra di collegamento aperta", "ventana de link abierta", "okno łącze otwarte"));
			Rows.Add (new WordsRow ("phoneNotOpen", "phone not open", "téléphone non ouvert", "telefono non aperto", "teléfono no abierto", "telefon nieotwarty"));
			Rows.Add (new WordsRow ("MdejaConducteur", "already a driver", "conducteur déjà existant", "c'è già un conduttore", "ya hay conductor", "już kieruje"));
			// Rows 198 to 200 cover start, refusal and end of one process in that order. Each is
			// fetched by its own key, so their order here has no effect on the texts.
			Rows.Add (new WordsRow ("localInit", "localization initiated", "localisation initiée", "localizzazione iniziata", "localización iniciada", "lokalizacja zainicjowana"));
			Rows.Add (new WordsRow ("localImpo", "localization unavailable", "localisation indisponible", "localizzazione non disponibile", "localización no disponible", "lokalizacja niedostępna"));
			Rows.Add (new WordsRow ("localTerm", "localization completed", "localisation terminée", "localizzazione terminata", "localización finalizada", "lokalizacja zakończona"));
			Rows.Add (new WordsRow ("rechercheEnCours", "search ongoing", "recherche en cours", "ricerca in corso", "búsqueda en curso", "wyszukiwanie w toku"));
			Rows.Add (new WordsRow ("search", "search", "recherche", "ricerca", "búsqueda", "wyszukiwanie"));
			// Rows 203 to 208 are refusal messages in one contiguous run of six.
			Rows.Add (new WordsRow ("fermetureIndispo", "closing window unavailable", "fermeture fenêtre indisponible", "chiusura finestra non disponibile", "no se puede cerrar la ventana", "zamykanie okna niedostępne"));
			Rows.Add (new WordsRow ("redimensionneIndispo", "window resizing unavailable", "redimensionnement fenêtre indisponible", "ridimensionamento finestra non disponibile", "no se puede restaurar la ventana", "zmiana rozmiaru okna niedostępna"));
			Rows.Add (new WordsRow ("reducImpo", "window minimizing unavailable", "réduction fenêtre indisponible", "riduzione finestra non disponibile", "no se puede minimizar la ventana", "minimalizacja okna niedostępna"));
			Rows.Add (new WordsRow ("agrandImpo", "window maximizing unavailable", "agrandissement fenêtre indisponible", "ingrandimento\u00A0finestra non disponibile", "no se puede maximizar la ventana", "maksymalizacja okna niedostępna"));
			Rows.Add (new WordsRow ("progIndispo", "mission mode: program unavailable", "mode mission : programme indisponible", "modalità missione : programma non disponibile", "modo de misión: programa no disponible", "tryb misji: program niedostępny"));
			Rows.Add (new WordsRow ("foncIndispo", "mission mode: fonction unavailable", "mode mission : fonction indisponible", "modalità missione : funzione non disponibile", "modo de misión: función no disponible", "tryb misji: funkcja niedostępna"));
			// Row 209. The number in the text is wording only. No value in this class ties it to
			// any check, so changing the limit elsewhere leaves this text stating the old number
			// until all five columns are edited.
			Rows.Add (new WordsRow ("erreurRVLPsec", "the countdown must be set to 5 sec min", "le compte à rebours doit être programmé pour 5 secondes au minimum", "il conto alla rovescia deve essere di almeno 5 secondi", "la cuenta atrás debe ser de 5 seg mín", "odliczanie musi być ustawione na minimum 5 sekund"));
			Rows.Add (new WordsRow ("recherchePhone", "search cellphones", "recherche téléphones portables", "ricerca cellulari", "buscar teléfonos móviles", "wyszukaj telefony komórkowe"));
			Rows.Add (new WordsRow ("affichagePetro", "petrochemical complex display", "affichage complexe pétrochimique", "visualizzazione complesso petrolchimico", "mostrar complejo petroquímico", "podgląd kompleksu petrochemicznego"));
			// Rows 212 and 213 put the enabled text first, while the disabled key adds a "de"
			// prefix. The key spelling, not a flag value, selects between them.
			Rows.Add (new WordsRow ("brouillagePhone", "phone interferences enabled", "brouillage téléphone activé", "abilitazione interfacce telefoniche", "interferencias del teléfono activadas", "zakłócenia telefoniczne włączone"));
			Rows.Add (new WordsRow ("debrouillagePhone", "phone interferences disabled", "brouillage téléphone désactivé", "disabilitazione interfacce telefoniche", "interferencias del teléfono desactivadas", "zakłócenia telefoniczne wyłączone"));
			Rows.Add (new WordsRow ("desactiverInhib", "tower's inhibitors disabled", "inhibiteurs tour désactivés", "inibitori torre disabilitati", "inhibidores de la torre desactivados", "inhibitory wieży wyłączone"));
			Rows.Add (new WordsRow ("isEnRoute", "is heading for the factory", "est en route pour l'usine", "sta venendo alla fabbrica", "está de camino a la fábrica", "zmierza do fabryki"));
			Rows.Add (new WordsRow ("arriveUsine", "has arrived at the factory", "est arrivé(e) à l'usine", "è arrivato(a) alla fabbrica", "ha llegado a la fábrica", "dotarł/dotarła do fabryki"));
			// Game-over texts sit at rows 217, 298 to 300 and 490. They share a key prefix but not
			// adjacent indices, so finding them all means matching names, for example over
			// Enum.GetNames(typeof(rowIds)), rather than scanning a range.
			Rows.Add (new WordsRow ("gameOver_meteorite", "The meteorite has destroyed the factory", "la météorite vient de détruire l'usine", "il meteorite ha distrutto la fabbrica", "el meteorito ha destruido la fábrica", "Meteoryt zniszczył fabrykę"));
			Rows.Add (new WordsRow ("indispoCond", "unavailable: conditions required aren't fulfilled", "indisponible : conditions nécessaires non remplies", "non disponibile : le condizioni richieste non sono soddisfatte", "no disponible: requisitos no cumplidos", "niedostępne: nie są spełnione wymagane warunki"));
			Rows.Add (new WordsRow ("toucheConfig", "key configured", "touche configurée", "chiave configurata", "tecla configurada", "klawisz skonfigurowany"));
			Rows.Add (new WordsRow ("controleSatPasOuvert", "satellite control window unopened", "contrôle satellite non ouvert", "finestra di controllo satellite non aperta", "ventana de control del satélite no abierta", "okno kontroli satelity nieotwarte"));
			Rows.Add (new WordsRow ("controleSatDejaDebloq", "satellite control already released", "contrôle satellite déjà débloqué", "controllo satellite già sbloccato", "control del satélite ya lanzado", "osiągnięto już kontrolę nad satelitą"));
			Rows.Add (new WordsRow ("bloquerperso", "person blocked", "perso bloqué", "persona bloccata", "persona bloqueada", "osoba zablokowana"));
			Rows.Add (new WordsRow ("blocageBus", "bus blocked", "bloqué bus", "bus bloccato", "bloqueado en bus", "autobus zablokowany"));
			Rows.Add (new WordsRow ("viensUsine", "go to the factory!", "viens à l'usine !", "vieni alla fabbrica!", "¡ven a la fábrica!", "Biegnij do fabryki!"));
			Rows.Add (new WordsRow ("retourneUsine", "on the way", "rentre à l'usine", "per la strada", "de camino", "w drodze"));
			Rows.Add (new WordsRow ("isIndispo", "is not in the factory", "n'est pas dans l'usine", "non è nella fabbrica", "no está en la fábrica", "nie jest w fabryce"));
			Rows.Add (new WordsRow ("isIndispoMission", "unavailable during this mission", "indisponible dans cette mission", "non disponibile durante la missione", "no está disponible en esta misión", "niedostępny(a) w trakcie tej misji"));
			Rows.Add (new WordsRow ("inhibiteurs", "inhibitors", "inhibiteurs", "inibitori", "inhibidores", "inhibitory"));
			Rows.Add (new WordsRow ("correctionADN", "DNA correction", "correction ADN", "correzione DNA", "corrección de ADN", "korekta DNA"));
			Rows.Add (new WordsRow ("LGmanqueMelangeADN", "a Lyokowarrior is missing to overhaul the DNA mix", "Lyokoguerrier manquant pour corriger le mélange ADN", "manca un guerriero lyoko per la revisione de mix di\u00A0DNA", "falta un guerrero lyoko para corregir el reemplazo de ADN", "Wojownik Lyoko potrzebuje przebudowy DNA"));
			Rows.Add (new WordsRow ("protectionInhib", "program protected by inhibitors", "programme protégé par inhibiteurs", "programma protetto dagli inibitori", "programa protegido por inhibidores", "program chroniony przez inhibitory"));
			Rows.Add (new WordsRow ("tourADN_pas_adapt", "is not in the tower adapted to their DNA", "n'est pas dans une tour adaptée à l'ADN", "non è nella torre adatta al suo DNA", "no está en la torre correspondiente a su ADN", "nie jest w wieży dostosowanej do jego/jej DNA"));
			Rows.Add (new WordsRow ("pasDansTour", "is not in the tower", "n'est pas dans une tour", "non è nella torre", "no está en la torre", "nie jest w wieży"));
			Rows.Add (new WordsRow ("tourKoImpo", "tower is regenerating", "tour en régénération", "la torre si sta rigenerando", "regenerando torre", "wieża się regeneruje"));
			// Row 235. The limit of two written in the text is wording only and is not enforced by
			// this class.
			Rows.Add (new WordsRow ("tropPassagers", "two passengers max", "deux passagers max.", "due passeggeri al massimo", "dos pasajeros máx.", "maksymalnie dwóch pasażerów"));
			// Rows 236 to 239 are status texts for one check, including separate success and
			// failure rows. A caller must pick the row itself; nothing here chooses one by
			// outcome.
			Rows.Add (new WordsRow ("connexionSite", "search the site for updates", "recherche internet pour des mises à jour", "ricerca nel sito per aggiornamenti", "busca actualizaciones en la web", "przeszukaj stronę w poszukiwaniu aktualizacji"));
			Rows.Add (new WordsRow ("newVersionAV", "new version available", "nouvelle version disponible", "nuova versione disponibile", "nueva versión disponible", "nowa wersja jest dostępna"));
			Rows.Add (new WordsRow ("NOnewVersionAV", "no updates availables", "pas de mise à jour disponible", "nessun aggiornamento disponibile", "no hay actualizaciones disponibles", "brak dostępnych aktualizacji"));
			Rows.Add (new WordsRow ("connexionEchec", "connection failed", "échec de la connexion", "connessione fallita", "conexión fallida", "połączenie nieudane"));
			Rows.Add (new WordsRow ("upVmanque", "needs one previous virt.", "nécessite une virt. précédente au minimum.", "necessita una virt. precedente", "necesita virt. previa", "potrzebuje jednej wcześniejszej wirtualizacji"));
			Rows.Add (new WordsRow ("upVcalibrage", "calibrating last virt. coordinates", "calibrage dernières coord. de virt", "calibrazione coordinate ultima virt.", "calibrando últimas coordenadas de virt.", "kalibracja koordynatów ostatniej wirtualizacji"));
			// Rows 242 to 246 are refusal reasons in one run. Keys starting with Impo and with a
			// lower-case prefix sit side by side, so case matters when building them as strings.
			Rows.Add (new WordsRow ("uneSeuleRechargeFleches", "unavailable: only one reload per virt", "indisponible : une seule recharge par virt.", "non disponibile : solo una ricarica per virt.", "no disponible: solo una recarga por virt.", "niedostępne: tylko jedno przeładowanie na wirtualizację"));
			Rows.Add (new WordsRow ("devirtImpoParalyser", "unavailable: Lyokowarrior is paralyzed", "indisponible : Lyokoguerrier paralysé", "non disponibile : il guerriero lyoko è paralizzato", "no disponible: guerrero lyoko paralizado", "niedostępne: Wojownik Lyoko jest sparaliżowany"));
			Rows.Add (new WordsRow ("ImpoXanatif", "unavailable: Lyokowarrior is xanatified", "indisponible : Lyokoguerrier xanatifié", "non disponibile : il guerriero lyoko è xanificato", "no disponible: guerrero lyoko xanificado", "niedostępne: Wojownik Lyoko jest zxanafikowany"));
			Rows.Add (new WordsRow ("ImpoInconscient", "unavailable: Lyokowarrior is unconscious", "indisponible : Lyokoguerrier inconscient", "non disponibile : il guerriero lyoko è incosciente", "no disponible: guerrero lyoko inconsciente", "niedostępne: Wojownik Lyoko jest nieprzytomny"));
			Rows.Add (new WordsRow ("ImpoAdn", "unavailable: Lyokowarrior's DNA is glitched", "indisponible : ADN du Lyokoguerrier erroné", "non disponibile : il DNA del guerriero lyoko è danneggiato", "no disponible: ADN del guerrero lyoko dañado", "niedostępne: DNA Wojownika Lyoko jest uszkodzone"));
			// Rows 247 and 248 are cloneErreur and cloneErreur2. "cloneErreur" + "2" parses to
			// 248, but "cloneErreur1" is not a member and returns null with a logged error.
			Rows.Add (new WordsRow ("cloneErreur", "coordinates aelita´s clone necessary", "coordonnées d'aelita nécessaires", "coordinate del clone di aelita necessarie", "se necesitan coordenadas del clon de aelita", "wymagane koordynaty klona aelity"));
			Rows.Add (new WordsRow ("cloneErreur2", "there is already a clone", "clone déjà existant", "c'è già un clone", "ya hay un clon", "już istnieje klon"));
			Rows.Add (new WordsRow ("cloneCreate", "aelita's clone created", "création clone Aelita", "clone di aelita creato", "clon de aelita creado", "stworzono klona aelity"));
			Rows.Add (new WordsRow ("cloneTempsEcouler", "aelita's clone has been destroyed", "destruction clone Aelita", "clone di aelita distrutto", "clon de aelita destruido", "klon aelity został zniszczony"));
			Rows.Add (new WordsRow ("cloneIA", "clone's AI", "ia clone", "clone ia", "IA del clon", "sztuczna inteligencja klona"));
			Rows.Add (new WordsRow ("connexionLyoko", "lyoko connection", "connexion lyoko", "connessione a lyoko", "conexión con lyoko", "połączenie z Lyoko"));
			Rows.Add (new WordsRow ("autoconnexionLyoko", "auto connection lyoko", "auto-connexion lyoko", "auto connessione a lyoko", "conex. auto. con lyoko", "auto-połączenie z Lyoko"));
			Rows.Add (new WordsRow ("autoconnexionCv", "auto connection virtual heart", "auto-connexion coeur virtuel", "auto connessione a cuore virtuale", "conex. auto. con el núcleo", "auto-połączenie z rdzeniem Lyoko"));
			Rows.Add (new WordsRow ("attackUnavailable", "attack unavailable", "attaque indisponible", "attacco non disponibile", "ataque no disponible", "atak niedostępny"));
			// Rows 256 to 266 hold the eleven bloc state texts in one contiguous run, starting at
			// 256.
			Rows.Add (new WordsRow ("blocChute", "is falling", "est en chute libre", "sta cadendo", "está cayendo", "spada"));
			Rows.Add (new WordsRow ("blocPassagerSur", "passenger on the", "passager sur", "passeggero su", "pasajero en", "pasażer na"));
			Rows.Add (new WordsRow ("blocConduitPar", "driven by", "conduit par", "guidato da", "conducido por", "prowadzony przez"));
			// Row 259. The $ characters are stored as ordinary characters in all five texts. This
			// class does not split or replace them, so whatever they mean is decided by the code
			// that displays the row.
			Rows.Add (new WordsRow ("blocConfusion", "is confused:$attack unavailable $but more resistant", "est confus(e) :$ attaque impossible$mais plus résistant", "è confuso(a):$ attacco non disponibile $ma più resistente", "está confuso/a:$ataque no disponible$pero más resistente", "jest skonfundowan(y/a):$ atak niedostępny $ jednak bardziej odporny"));
			Rows.Add (new WordsRow ("blocGel", "is frozen", "est gelé(e)", "è congelato(a)", "está congelado/a", "jest zamrożon(y/a)"));
			Rows.Add (new WordsRow ("blocXanaControl", "is controlled by xana", "est controlé(e) par Xana", "è controllato(a) da xana", "está controlado/a por xana", "jest pod kontrolą Xany"));
			Rows.Add (new WordsRow ("blocSuperSmoke", "prisoner of supersmoke", "est prisonnié(e) du supersmoke", "prigioniero(a) del superfumo", "preso del superhumo", "więzień superdymu"));
			Rows.Add (new WordsRow ("blocParalysie", "paralyzed", "est paralysé(e)", "paralizzato(a)", "está paralizado/a", "sparaliżowany"));
			Rows.Add (new WordsRow ("blocTransporteur", "is in the transporter", "est dans le transporteur", "è nel trasportatore", "está en el transportador", "jest w transporterze"));
			Rows.Add (new WordsRow ("blocAttendsDevirt", "waits for devirtualization", "attend d'être dévirtualisé(e)", "in attesa di devirtualizzazione", "a la espera de devirt.", "czeka na dewirtualizację"));
			// Row 266. The texts end without a number, so the returned string is only this
			// lead-in, and any time value has to be added by the caller.
			Rows.Add (new WordsRow ("blocInconscient", "lifesigns return in", "retour des signes vitaux:", "ritorno dei segni vitali in:", "signos vitales vuelven en:", "oznaki życia powracają w"));
			Rows.Add (new WordsRow ("rassemblementAC", "gathering com cards...", "rassemblement des cartes com", "raccolta com card", "reuniendo tarjetas com", "zbieranie komunikatorów"));
			Rows.Add (new WordsRow ("lockAC", "attaching com cards...", "accrochage des cartes com", "collegando le com card", "bloqueando tarjetas com", "łączenie komunikatorów"));
			Rows.Add (new WordsRow ("sortirT", "get out (tower)", "sortir (tour)", "esci dalla torre", "salir de torre", "wyjdź (wieża)"));
			Rows.Add (new WordsRow ("entrerT", "enter (tower)", "entrer (tour)", "entra nella torre", "entrar en torre", "wejdź (wieża)"));
			Rows.Add (new WordsRow ("activerClef", "activate key", "activer clef", "attiva la chiave", "activar llave", "aktywuj klucz"));
			Rows.Add (new WordsRow ("extremeTerritoire", "sector's end", "limite", "limite", "límite del sector", "kraniec sektora"));
			// Rows 273 to 277 describe scanner states. Keys such as powerScanner and
			// depowerScanner differ by a prefix, and each is a separate whole name for the parser.
			Rows.Add (new WordsRow ("noScannerAvailable", "no scanner enabled", "aucun scanner utilisable", "nessuno scanner abilitato", "ningún escáner disponible", "żaden skaner nie jest włączony"));
			Rows.Add (new WordsRow ("noScannerSelected", "no scanner selected", "aucun scanner selectionné", "nessuno scanner selezionato", "ningún escáner seleccionado", "żaden skaner nie został wybrany"));
			Rows.Add (new WordsRow ("depowerScannerImpoPeople", "a person is assigned to the scanner", "une personne est assignée au scanner", "una persona è assegna allo scanner", "una persona está asignada al escáner", "osoba jest przydzielona do skanera"));
			Rows.Add (new WordsRow ("powerScanner", "scanner loaded", "scanner chargé", "scanner caricato", "escáner cargado", "skaner załadowany"));
			Rows.Add (new WordsRow ("depowerScanner", "scanner unloaded", "scanner déchargé", "scanner scaricato", "escáner descargado", "skaner niezaładowany"));
			Rows.Add (new WordsRow ("territoireDejaCree", "sector already created", "territoire déjà créé", "settore già creato", "el sector ya está creado", "sektor już utworzony"));
			Rows.Add (new WordsRow ("manqueEnergieProgOFF", "lack of energy - programs disabled...", "manque d'énergie - désactivation programmes...", "mancanza di energia\u00A0 - disattivazione programma...", "falta energía - programas desactivados...", "nieodbór energii - programy wyłączone..."));
			Rows.Add (new WordsRow ("energieRestante", "remaining energy", "énergie restante", "energia rimanente", "energía restante", "pozostała energia"));
			Rows.Add (new WordsRow ("pasAssezEnergie", "not enough energy", "pas assez d'énergie", "energia insufficiente", "energía insuficiente", "niewystarczająca ilość energii"));
			Rows.Add (new WordsRow ("configTransfertTour", "target to transfer energy - tower", "ciblage transfert énergie - tour", "bersaglio del trasferimento di energia - torre", "objetivo de la transmisión - torre", "cel do transferu energii - wieża"));
			Rows.Add (new WordsRow ("noEnergyToRecup", "no energy to extract", "pas d'énergie à extraire", "niente energia da estrarre", "no hay energía para extraer", "brak energii do przesłania"));
			// Rows 284 to 287 run from planning to completion. The order here only fixes their
			// indices; it does not sequence anything.
			Rows.Add (new WordsRow ("planifReconstruction", "planned reconstruction", "reconstruction planifiée", "ricostruzione pianificata", "reconstrucción planificada", "planowana rekonstrukcja"));
			Rows.Add (new WordsRow ("ImpoplanifReconstructionAbsente", "absent reconstruction planning", "planification de reconstruction absente", "pianificazione ricostruzione assente", "no hay planos de reconstrucción", "brak planów rekonstrukcji"));
			Rows.Add (new WordsRow ("debutReconstructionLyoko", "beginning virtual reconstruction", "début reconstruction virtuelle", "avvio ricostruzione virtuale", "comenzando reconstrucción virtual", "rozpoczynam wirtualną rekonstrukcję"));
			Rows.Add (new WordsRow ("reconstr", "virtual reconstruction completed", "reconstruction virtuelle terminée", "ricostruzione virtuale completata", "reconstrucción virtual completada", "wirtualna rekonstrukcja zakończona"));
			Rows.Add (new WordsRow ("decryptDejaEffect", "decyphering quite done", "décryptage déjà effectué", "decriptaggio già effettuato", "descodificación hecha", "deszyfrowanie zakończone"));
			Rows.Add (new WordsRow ("aucuneTourForDecrypt", "no tower activated to decrypt diary", "aucune tour activée pour décrypter le journal", "nessuna torre attivata per decriptare il diario", "ninguna torre activada para descodificar el diario", "brak aktywowanej wieży do deszyfrowania dziennika"));
			Rows.Add (new WordsRow ("journalPasPret", "log files opening...", "fichiers du journal en ouverture...", "apertura file di log...", "abriendo archivos del diario...", "otwieranie plików dziennika..."));
			Rows.Add (new WordsRow ("doubleActivationImpo", "another tower already activated", "une autre tour est déjà activée", "un'altra torre è già stata attivata", "ya se ha activado otra torre", "inna wieża już została aktywowana"));
			Rows.Add (new WordsRow ("xanadesactive", "tower deactivated by xana", "xana a désactivé la tour", "torre disattivata da xana", "torre desactivada por xana", "wieża zdezaktywowana przez Xanę"));
			Rows.Add (new WordsRow ("tour_control_SansAelita", "impossible to regain control of a tower without Aelita turned inside", "reprise de contrôle d'une tour activée impossible sans Aelita à l'intérieur", "impossibile riprendere il controllo di una torre senza che ci sia\u00A0Aelita", "toma de control de una torre imposible sin Aelita dentro de ella", "niemożliwe jest odzyskanie kontroli nad wieżą bez Aelity w środku"));
			Rows.Add (new WordsRow ("intelligence", "intelligence", "intelligence", "intelligenza", "inteligencia", "inteligencja"));
			Rows.Add (new WordsRow ("idUniversel", "universal ID", "ID universel", "ID universale", "ID universal", "uniwersalne ID"));
			Rows.Add (new WordsRow ("limitedAccess", "limited access", "accès limité", "accesso limitato", "acceso limitado", "ograniczony dostęp"));
			Rows.Add (new WordsRow ("passage", "way", "passage", "passaggio", "paso", "przejście"));
			// Rows 298 to 300 are three adjacent game-over texts, which, unlike the others with
			// that prefix, do form a contiguous range.
			Rows.Add (new WordsRow ("gameOver_dataStolen", "Xana has stolen all data from supercomputer", "Xana a volé toutes les données du supercalculateur", "xana ha rubato tutti i dati dal supercomputer", "Xana ha robado todos los datos del superordenador", "Xana ukradł wszystkie dane z superkomputera"));
			Rows.Add (new WordsRow ("gameOver_explosion", "Xana has destroyed petrochemical plant and surrounding", "Xana a fait exploser le complexe pétrochimique et tous ses alentours", "xana ha distrutto l'impianto chimico e il circondario", "Xana ha destruido la planta petroquímica y sus alrededores", "Xana zniszczył ośrodek petrochemiczny i okolicę"));
			Rows.Add (new WordsRow ("gameOver_xanaClefsLyoko", "Xana has stolen the keys of Lyoko from Aelita", "Xana a volé a Aelita les clefs de Lyoko", "xana ha rapito Aelita e la chiave di Lyoko", "Xana ha robado a Aelita las llaves de Lyoko", "Xana ukradł Aelicie klucze do Lyoko"));
			Rows.Add (new WordsRow ("affReseauImpo", "map not matching", "carte non correspondante", "mappa non corrispondente", "el mapa no coincide", "mapa nie pasuje"));
			// Rows 302 and 303 are devMortelle and devMortelle1. Only the suffix 1 exists, so
			// "devMortelle0" fails to parse and returns null.
			Rows.Add (new WordsRow ("devMortelle", "deadly devirt", "devirt. mortelle", "devirtualizzazione letale", "desvirt. mortal", "śmiertelna dewirtualizacja"));
			Rows.Add (new WordsRow ("devMortelle1", "earthcode.needed", "code terre oblig.", "codice terra nec.", "código tierra necesario", "potrz. kod ziemia"));
			Rows.Add (new WordsRow ("connexionLyokoNeeded", "lyoko connexion needed", "connexion lyoko nécessaire", "connessione a lyoko necessaria", "conex. lyoko necesaria", "wymagane połączenie z Lyoko"));
			Rows.Add (new WordsRow ("impoInDestruct", "sector in destruction..", "territoire en destruction..", "settore in distruzione...", "sector en proceso de destrución...", "kasowanie sektora w toku..."));
			// Rows 306 to 314 are place names. Their enum members are plain words such as arena
			// and clef, which a caller can pass as strings as long as the case matches.
			Rows.Add (new WordsRow ("garageSkid", "skid garage", "garage skid", "garage skid", "hangar del skid", "garaż skida"));
			Rows.Add (new WordsRow ("arena", "arena", "arena", "arena", "arena", "arena"));
			Rows.Add (new WordsRow ("clef", "key", "clef", "chiave", "llave", "klucz"));
			Rows.Add (new WordsRow ("coeurLyoko", "core of Lyoko", "coeur de lyoko", "cuore di lyoko", "núcleo de Lyoko", "rdzeń Lyoko"));
			Rows.Add (new WordsRow ("interfaceXana", "interface", "interface", "interfaccia", "interfaz", "interfejs"));
			Rows.Add (new WordsRow ("polesud", "south pole", "pôle sud", "polo sud", "polo sur", "biegun południowy"));
			Rows.Add (new WordsRow ("polenord", "north pole", "pôle nord", "polo nord", "polo norte", "biegun północny"));
			Rows.Add (new WordsRow ("ascenseur", "elevator", "ascenseur", "ascensore", "ascensor", "winda"));
			Rows.Add (new WordsRow ("tunnelTerritoire", "tunnel", "tunnel", "tunnel", "túnel", "tunel"));
			Rows.Add (new WordsRow ("impomonterVehicule_carTour", "Lyokowarrior is in a tower", "le Lyokoguerrier est dans une tour", "il guerriero lyoko è dentro a una torre", "el guerrero lyoko está dentro de una torre", "Wojownik Lyoko jest w wieży"));
			Rows.Add (new WordsRow ("impomonterVehicule_carBougeTour", "Lyokowarrior is getting out or in a tower", "le Lyokoguerrier est en train de sortir ou de rentrer dans la tour", "il guerriero lyoko sta entrando o uscendo da una torre", "el guerrero lyoko está saliendo de una torre", "Wojownik Lyoko wychodzi lub wchodzi do wieży"));
			Rows.Add (new WordsRow ("descendre", "get out", "descendre", "scendi", "bajar", "wyjdź"));
			Rows.Add (new WordsRow ("monter", "ride", "monter", "sali", "montar", "jedź"));
			Rows.Add (new WordsRow ("ouvertureArenaGauche", "opening arena left", "ouverture arena gauche", "apertura arena sinistra", "apertura izquierda de la arena", "otwieranie areny po lewej"));
			Rows.Add (new WordsRow ("ouvertureArenaDroite", "opening arena right", "ouverture arena droite", "apertura arena destra", "apertura derecha de la arena", "otwieranie areny po prawej"));
			// Rows 321 to 324 are labyrinth status texts in a contiguous run of four.
			Rows.Add (new WordsRow ("labyrintheStart", "labyrinth started", "labyrinthe enclenché", "labirinto avviato", "empieza el laberinto", "labirynt otwarty"));
			Rows.Add (new WordsRow ("labyrintheStop", "countdown stopped", "compte à rebours stoppé", "conto alla rovescia fermato", "cuenta atrás detenida", "odliczanie zatrzymane"));
			Rows.Add (new WordsRow ("labyrintheFermeture", "labyrinth closed", "labyrinthe fermé", "labirinto chiuso", "laberinto cerrado", "labirynt zamknięnty"));
			Rows.Add (new WordsRow ("labyrintheResolu", "labyrinth resolved", "labyrinthe résolu", "labirinto risolto", "laberinto resuelto", "labirynt rozwiązany"));
			Rows.Add (new WordsRow ("estArriveClef", "is arrived in front of key", "est arrivé(e) devant la clef", "è arrivato di fronte alla chiave", "ha llegado enfrente de una llave", "dotrał/dotarła przed klucz"));
			Rows.Add (new WordsRow ("activeClef", "has activated the key", "a activé(e) la clef", "ha attivato la chiave", "ha activado la llave", "aktywował/aktywowała klucz"));
			Rows.Add (new WordsRow ("clefImpo", "can't activate the key - countdown passed", "ne peut activer la clef - compte à rebours écoulé", "non può attivare la chiave - conto alla rovescia concluso", "no se ha podido activar la llave - cuenta atrás excedida", "nie można aktywować klucza - odliczanie zakończone"));
			// Rows 328 to 334 are interface messages. connecterInterface and connexionInterface
			// are separate members with different texts, so a one-letter slip in a string key
			// silently returns the other row.
			Rows.Add (new WordsRow ("estArriveInterface", "is arrived in front of Carthage's Interface", "est arrivé(e) devant l'interface de Carthage", "è arrivato(a) di fronte alla Interfaccia di Cartagine", "ha llegado a la interfaz del sector 5", "dotrał/dotarła przed interfejs Kartaginy"));
			Rows.Add (new WordsRow ("interrompreInterface", "interrupt connection", "interrompre connexion", "connessione interrotta", "interrumpir conexión", "przerwij połączenie"));
			Rows.Add (new WordsRow ("connecterInterface", "connect interface", "connecter interface", "connessione interfaccia", "conectar interfaz", "podłącz się do interfejsu"));
			Rows.Add (new WordsRow ("connexionInterface", "carthage's interface: connection initialized", "interface Carthage : connexion initialisée", "interfaccia di cartagine : connessione inizializzata", "interfaz del sector 5: conexión inicializada", "interfejs Kartaginy: połączenie zainicjowane"));
			Rows.Add (new WordsRow ("interruptionInterface", "carthage's interface: connection interrupted", "interface Carthage : connexion interrompue", "interfaccia di cartagine : connessione interrotta", "interfaz del sector 5: conexión interrumpida", "interfejs Kartaginy: połączenie przerwane"));
			Rows.Add (new WordsRow ("terminerInterface", "carthage's interface: connection terminated", "interface Carthage : connexion terminée", "interfaccia di cartagine : connessione terminata", "interfaz del sector 5: conexión finalizada", "interfejs Kartaginy: połączenie zakończone"));
			Rows.Add (new WordsRow ("impoInterfaceUtilisation", "carthage's Interface is used", "interface de Carthage utilisée", "l'Interfaccia di Cartagine è in uso", "interfaz del sector 5 en uso", "interfejs Kartaginy jest używany"));
			Rows.Add (new WordsRow ("carthageVirtLimit", "tower choice unavailable for carthage", "choix de tour indisponible pour carthage", "scelta torre non disponibile per cartagine", "selección de torre no disponible para el sector 5", "wybór wieży jest niedostępny dla Kartaginy"));
			// Rows 336 to 338 are word pieces, a lead-in followed by stolen or retrieved. They are
			// separate rows so each can be fetched by its own index, and their relative order has
			// no effect on any of them.
			Rows.Add (new WordsRow ("codesADNvol", "DNA sequences from", "séquences ADN de", "sequenza di DNA da", "secuencias de ADN de", "sekwencji DNA z"));
			Rows.Add (new WordsRow ("codesADNvolSuite", "stolen", "volés", "rubato", "robados", "skradziony"));
			Rows.Add (new WordsRow ("codesADNrecupere", "retrieved", "récupérés", "recuperato", "recuperados", "przywrócony"));
			Rows.Add (new WordsRow ("tunneldef", "data flux configured on", "flux de données configuré sur", "flusso di dati configurato su", "flujo de datos configurado en", "strumień danych skonfigurowany"));
			Rows.Add (new WordsRow ("tunnelpasdef", "data flux not configurated", "flux de données non configuré", "flusso di dati non configurato", "flujo de datos no configurado", "strumień danych nieskonfigurowany"));
			Rows.Add (new WordsRow ("ouvertArenaImpo", "arena opening unavailable", "ouverture arena indisponible", "apertura arena non disponibile", "apertura de la arena no disponible", "otwieranie areny niedostępne"));
			Rows.Add (new WordsRow ("ouvertImpossibleCouloir", "Lyokowarrior in the labyrinth", "Lyokoguerrier dans le labyrinthe", "guerriero lyoko nel labirinto", "guerrero lyoko en el laberinto", "Wojownik Lyoko jest w labiryncie"));
			Rows.Add (new WordsRow ("ouvertImpossibleLabyrinthe", "Lyokowarrior between the corridor and the arena", "Lyokoguerrier entre couloir et arena", "guerriero lyoko tra il corridoio e l'arena", "guerrero lyoko entre pasillo y la arena", "Wojownik Lyoko jest pomiędzy korytarzem i areną"));
			Rows.Add (new WordsRow ("rebootImpoTime", "reboot unavailable in this timeline", "reboot indisponible: dans cette ligne temporelle", "riavvio non disponibile in questa linea temporale", "reinicio no disponible en esta línea temporal", "restart nieodstępny w tej linii czasu"));
			Rows.Add (new WordsRow ("fermeAutoFconnexioncvLink", "closing all windows linked to Carthage", "fermeture fenêtres connectées à Carthage", "chiusura di tutte le finestre collegate a Cartagine", "cerrando todas las ventanas del sector 5", "zamykanie wszystkich okien powiązanych z Kartaginą"));
			Rows.Add (new WordsRow ("tourutilisee", "a tower is already activated", "une tour est déjà activée", "è già attiva una torre", "ya hay una torre activada", "wieża jest już aktywowana"));
			// Row 347 begins the kiwi_ block of eight menu labels, which ends at row 354. The
			// shared prefix is only part of the names; the getters neither group nor search by it.
			Rows.Add (new WordsRow ("kiwi_help", "help / readme", "aide / lisez-moi", "aiuto / leggimi", "ayuda / léame", "pomoc / readme"));
			Rows.Add (new WordsRow ("kiwi_news", "news", "news", "news", "noticias", "wiadomości"));
			Rows.Add (new WordsRow ("kiwi_forumfr", "french forum", "forum", "forum", "foro francés", "francuskie forum"));
			Rows.Add (new WordsRow ("kiwi_fb", "facebook page", "page facebook", "pagina facebook", "página de Facebook", "strona na facebook'u"));
			Rows.Add (new WordsRow ("kiwi_ask", "ask your questions", "posez vos questions", "poni le tue domande", "pregúntame", "zadaj pytanie"));
			Rows.Add (new WordsRow ("kiwi_videos", "video playlist", "playlist videos", "playlist video", "Lista YouTube", "playlista wideo"));
			Rows.Add (new WordsRow ("kiwi_faq", "frequently asked questions", "foire aux questions", "domande comuni", "preguntas frecuentes", "często zadawane pytania"));
			// Row 354, the last of the kiwi_ entries. Adding a ninth entry to this block means
			// inserting at index 355 in Rows, rowIds and rowNames alike, which pushes loading and
			// every later row up by one.
			Rows.Add (new WordsRow ("kiwi_bugreport", "report bugs", "signaler des bugs", "segala bug", "reportar bug", "raportuj błędy"));
			// Rows 355 to 362 hold the loading label and the credits headings. The headings end
			// with a colon in most columns, and the names that follow are supplied outside this
			// class.
			Rows.Add (new WordsRow ("loading", "loading", "chargement", "caricamento", "cargando", "ładowanie"));
			Rows.Add (new WordsRow ("creerPar", "created by", "créé par", "creato da", "creado por", "stworzone przez"));
			Rows.Add (new WordsRow ("credits_createdBy", "a game created by:", "un jeu créé par :", "un gioco creato da:", "un juego creado por:", "gra stworzona przez:"));
			Rows.Add (new WordsRow ("credits_basedOn", "based on the work of:", "basé sur le travail de :", "basato sul lavoro di:", "basado en el trabajo de:", "oparte na pracy:"));
			Rows.Add (new WordsRow ("credits_thanksBeta", "betatested by:", "bêta-testé par :", "beta-testato da:", "beta-testado por:", "betatesty:"));
			Rows.Add (new WordsRow ("credits_thanksTranslators", "translated by:", "traduit par :", "tradotto da:", "traducido por:", "przetłumaczone przez:"));
			Rows.Add (new WordsRow ("credits_thanksAnonymous", "also thanks to the tons of anonymous who also participated and supported the game!", "et merci aux nombreux anonymes qui ont aussi participé et supporté le jeu !", "grazie anche al grande numero di anonimi che ha partecipato e supportato il gioco!", "¡gracias también a todas las personas anónimas que también han participado y apoyado el juego!", "dziękuję\u00A0również masie anonimowych osób, które brały udział i wspierały w tworzeniu gry!"));
			Rows.Add (new WordsRow ("credits_thanksSpecial", "special thanks to:", "remerciements particuliers à :", "grazie speciale a:", "gracias especiales a:", "specjalne podziękowania dla:"));
			Rows.Add (new WordsRow ("newspage", "news page", "page de news", "pagina news", "página de noticias", "newsy"));
			Rows.Add (new WordsRow ("facebookpage", "facebook page", "facebook page", "pagina facebook", "página de Facebook", "strona na facebook'u"));
			Rows.Add (new WordsRow ("trailer", "trailer", "bande annonce", "trailer", "tráiler", "trailer"));
			Rows.Add (new WordsRow ("socialNetwork", "social network", "réseau social", "social network", "red social", "portale społecznościowe"));
			// Rows 367 to 373 are settings labels. The table only stores their texts; the settings
			// themselves are handled elsewhere.
			Rows.Add (new WordsRow ("quality", "quality", "qualité", "qualità", "calidad", "jakość"));
			Rows.Add (new WordsRow ("motionBlur", "motion blur", "flou de mouvement", "motion blur", "desenfoque de movimiento", "rozmycie ruchu"));
			Rows.Add (new WordsRow ("camSensibility", "camera sensibility", "sensibilité caméra", "sensibilità camera", "sensibilidad de cámara", "czułość kamery"));
			Rows.Add (new WordsRow ("superComputerBGNoise", "background noise", "bruit de fond", "rumore di fondo", "ruido de fondo", "szum tła"));
			Rows.Add (new WordsRow ("resetAll", "reset all", "remise à zéro", "reset totale", "reestablecer", "zresetuj wszystko"));
			Rows.Add (new WordsRow ("screenFolder", "screenshots", "captures d'écran", "cattura schermo", "pantallazos", "screenshoty"));
			Rows.Add (new WordsRow ("screenshot", "screenshot", "capturer", "cattura", "capturar", "screenshot"));
			// Rows 374 to 379 are texts for closing and transport. The long Spanish and Polish
			// texts here are kept whole rather than shortened to fit other columns.
			Rows.Add (new WordsRow ("fermeImpoDevirtEnCours", "closing unavailable: Lyokowarriors in manual devirt", "fermeture indisponible : Lyokoguerriers en devirt manuelle", "chiusura non disponibile : guerrieri lyoko in devirt manuale", "cierre no disponible: los guerreros lyoko están en proceso de desvirtualización manual", "zamykanie niedostępne: Wojownicy Lyoko w trakcie ręcznej dewirtualizacji"));
			Rows.Add (new WordsRow ("fermeTransportImpo", "closing unavailable: transporter is used", "fermeture indisponible : transporteur en utilisation", "chiusura non disponibile : trasportatore in uso", "cierre no disponible: transportador en uso", "zamykanie niedostępne: transporter w użyciu"));
			Rows.Add (new WordsRow ("fermeTransportAuto", "auto closing transp. window", "auto fermeture f. transporteur", "chiusura automatica finestra trasportatore", "cierre automático de la ventana del transportador", "automatyczne zamykanie okna transportera"));
			Rows.Add (new WordsRow ("fermeLinkAuto", "auto closing link window", "auto fermeture f.liaison", "auto-chiusura finestra link", "cierre automático de la ventana de transición", "automatyczne zamykanie okna połączenia"));
			Rows.Add (new WordsRow ("transpImpoSurface", "transp unavailble: no Lyokowarrior at surface sectors limits", "transp indisponible : aucun Lyokoguerrier aux limites des territoires de surface", "trasportatore non disponibile : nessun guerriero lyoko al limite del settore", "transp no disponible: no hay guerreros lyoko en el límite de los sectores", "transporter niedostępny: żaden z Wojowników Lyoko nie stoi na krawędzi sektora"));
			Rows.Add (new WordsRow ("transpImpoCarthage", "transp unavailble: no Lyokowarrior in the arena", "transp indisponible : aucun Lyokoguerrier dans l'arena", "trasportatore non disponibile : nessun guerriero lyoko nell'arena", "transp no disponible: no hay guerreros lyoko en la arena", "transporter niedostępny: brak Wojowników Lyoko w arenie"));
			// Rows 380 to 384 share the ADNstate_ prefix, and row 385 uses state_ instead. A loop
			// that builds names from the ADNstate_ prefix therefore skips row 385.
			Rows.Add (new WordsRow ("ADNstate_supersmoke", "supersmoke", "supersmoke", "superfumo", "superhumo", "superdym"));
			Rows.Add (new WordsRow ("ADNstate_poison", "poisoned", "empoisonné", "avvelenato", "envenenado", "zatruty"));
			Rows.Add (new WordsRow ("ADNstate_gel", "frozen", "gelé", "gelato", "congelado", "zamrożony"));
			Rows.Add (new WordsRow ("ADNstate_confus", "confused", "confus", "confuso", "confuso", "skonfundowany"));
			Rows.Add (new WordsRow ("ADNstate_triplicata", "triplicata", "triplicata", "triplicato", "triplicado", "triplikacja"));
			Rows.Add (new WordsRow ("state_inconscient", "unconscious", "inconscient", "incosciente", "inconsciente", "nieprzytomny"));
			Rows.Add (new WordsRow ("supervitesseImpo", "superspeed unavailable", "supervitesse indisponible", "supervelocità non disponibile", "supervelocidad no disponible", "superprędkość niedostępna"));
			Rows.Add (new WordsRow ("supervitesse", "superspeed", "supervitesse", "supervelocità", "supervelocidad", "superprędkość"));
			Rows.Add (new WordsRow ("conducteur", "driver", "conducteur", "conduttore", "conductor", "kierowca"));
			Rows.Add (new WordsRow ("passager", "passenger", "passager", "passeggero", "pasajero", "pasażer"));
			Rows.Add (new WordsRow ("pasapas", "step by step", "pas à pas", "passo\u00A0a passo", "paso a paso", "krok po kroku"));
			// Rows 391 to 393 hold the three battle outcomes in one run, so an outcome code of 0
			// to 2 added to 391 would reach them only while this order holds.
			Rows.Add (new WordsRow ("victoire", "victory", "victory", "vittoria", "victoria", "zwycięstwo"));
			Rows.Add (new WordsRow ("defaite", "defeat", "defaite", "sconfitta", "derrota", "przegrana"));
			Rows.Add (new WordsRow ("egalite", "equality", "égalité", "patta", "empate", "remis"));
			// Rows 394 to 398 are battle flow texts, each a fixed string with no slot for a turn
			// number or time.
			Rows.Add (new WordsRow ("combat", "battle", "combat", "battaglia", "combate", "walka"));
			Rows.Add (new WordsRow ("attenteTour", "waiting for next turn", "attend la prochaine opportunité pour agir", "aspettando il prossimo turno", "esperando al siguiente turno", "oczekiwanie na następny ruch"));
			Rows.Add (new WordsRow ("attenteCombat", "waiting for the next fight", "se prépare pour le prochain combat", "aspettando il prossimo combattimento", "esperando al siguiente combate", "oczekiwanie na następną walkę"));
			Rows.Add (new WordsRow ("debutCombat", "start of a new battle turn", "début tour de combat", "inizio di un nuovo turno di combattimento", "comienzo de turno de combate", "początek kolejnej walki"));
			Rows.Add (new WordsRow ("tempsCombat", "battle turn's time finished", "temps tour de combat écoulé", "tempo del turno di combattimento terminato", "tiempo de turno de combate finalizado", "czas tury zakończony"));
			Rows.Add (new WordsRow ("codeLyoko", "code lyoko", "code lyoko", "codice lyoko", "código lyoko", "kod Lyoko"));
			Rows.Add (new WordsRow ("codeEarth", "code earth", "code terre", "codice terra", "código tierra", "kod ziemia"));
			Rows.Add (new WordsRow ("retrieveData", "retrieve data", "récupérer données", "recupera dati", "recuperar datos", "przywróc dane"));
			Rows.Add (new WordsRow ("connectData", "connect data", "connecter données", "connetti dati", "conectar datos", "połącz dane"));
			Rows.Add (new WordsRow ("destroySector", "destroy sector", "détruire territoire", "distruggi settore", "destruir sector", "usuń sektor"));
			Rows.Add (new WordsRow ("devImpoAelita", "unavailable: the cdprog materialization program isn´t launched", "indisponible : la procédure cdprog de materialisation n'est pas lancée", "non disponibile : il programma di materializzazione da\u00A0cd\u00A0\u00A0non è avviato", "no disponible: el programa de materialización no ha sido iniciado", "niedostępne: program materializacji nie został załadowany z dysku"));
			Rows.Add (new WordsRow ("testDejaCommencer", "unavailable: program already launched", "indisponible : programme déjà lancé", "non disponibile : programma già lanciato", "no disponible: el programa ya se ha iniciado", "niedostępne: program już uruchomiony"));
			Rows.Add (new WordsRow ("changeT", "change sector", "changer territoire", "cambio settore", "cambiar sector", "zmień sektory"));
			Rows.Add (new WordsRow ("emplacements", "locations", "emplacements", "luoghi", "localizaciones", "lokacje"));
			Rows.Add (new WordsRow ("entities", "entities", "entités", "entità", "entidades", "podmioty"));
			Rows.Add (new WordsRow ("overvehicule", "overvehicles", "overvehicules", "veicoli", "vehículos", "pojazdy"));
			Rows.Add (new WordsRow ("strategies", "strategies", "stratégies", "strategie", "estrategias", "strategie"));
			Rows.Add (new WordsRow ("avoidfights", "avoid fights", "éviter combats", "evita combattimento", "evitar combates", "unikaj walk"));
			// Rows 412 to 416 are action texts. Row 416 names the action-point abbreviation that
			// row 417 stores separately.
			Rows.Add (new WordsRow ("actions", "actions", "actions", "azione", "acciones", "akcje"));
			Rows.Add (new WordsRow ("noAction", "no action", "aucune action", "nessuna azione", "sin acciones", "brak akcji"));
			Rows.Add (new WordsRow ("exeAction", "execute actions", "exécuter action", "esegui azione", "ejecutar acción", "wykonaj akcje"));
			Rows.Add (new WordsRow ("agirTourImpoIsKo", "action unavailable: tower in regeneration", "action indisponible : tour en régénération", "azione impossibile : torre in rigenerazione", "acción no disponible: torre en proceso de regeneración", "akcja niedostępna : wieża w trakcie regeneracji"));
			Rows.Add (new WordsRow ("manqueAP", "not enough action points (AP)", "pas assez de points d'action (PA)", "punti azione non sufficienti (PA)", "puntos de acción (PA) insuficientes", "za mało punktów akcji"));
			// Rows 417 and 418 store abbreviations whose letters differ by language column: AP and
			// HP become PA and PV in French and PA and PS in Spanish. A caller must not compare
			// these texts against fixed letters.
			Rows.Add (new WordsRow ("actionPoint", "AP", "PA", "PA", "PA", "PA"));
			Rows.Add (new WordsRow ("healPoint", "HP", "PV", "PV", "PS", "HP"));
			Rows.Add (new WordsRow ("devierAtk", "ultimate defense", "défense ultime", "difesa ultima", "defensa definitiva", "nieskończona obrona"));
			// Row 420 starts the attack block. The generic names and descriptions at rows 420 to
			// 426 come first, then five characters with four attacks and a special description
			// each, at rows 427 to 451. The monster blocks from row 452 have three attacks each,
			// except kolosse, which adds a fourth at row 482.
			Rows.Add (new WordsRow ("att_normale_name", "normal attack", "attaque normale", "attacco normale", "ataque normal", "normalny atak"));
			Rows.Add (new WordsRow ("att_puissante_name", "powerful attack", "attaque puissante", "attacco pesante", "ataque potente", "mocny atak"));
			Rows.Add (new WordsRow ("att_massive_name", "massive attack", "attaque massive", "attacco di massa", "ataque masivo", "potężny atak"));
			Rows.Add (new WordsRow ("att_speciale_name", "special power (self-load)", "pouvoir spécial (autocharge)", "attacco speciale (autoricarica)", "ataque especial (autocarga)", "atak specjalny (auto-ładowanie)"));
			Rows.Add (new WordsRow ("att_normale_description", "affects one enemy and cause normal damage", "touche un ennemi - dégâts normaux", "colpisce un nemico, causa un danno normale", "afecta a un enemigo y causa daños normales", "rani jednego przeciwnika i zadaje normalne obrażenia"));
			Rows.Add (new WordsRow ("att_puissante_description", "affects one enemy and cause high damage", "touche un ennemi - dégâts élevés", "colpisce un nemico, causa un danno pesante", "afecta a un enemigo y causa grandes daños", "rani jednego przeciwnika i zadaje wysokie obrażenia"));
			Rows.Add (new WordsRow ("att_massive_description", "affects all enemies and cause normal damage", "touche tous les ennemis - dégâts normaux", "colpisce tutti i nemici, causa un danno normale", "afecta a varios enemigos y causa daños normales", "rani wszystkich przeciwników i zadaje normalne obrażenia"));
			Rows.Add (new WordsRow ("att_normale_aelita", "energy field", "champ de force", "campo di forza", "campo de energía", "pole energii"));
			Rows.Add (new WordsRow ("att_puissante_aelita", "super energy field", "super champ de force", "super campo di energia", "supercampo de energía", "super pole energii"));
			Rows.Add (new WordsRow ("att_massive_aelita", "angelic strikes", "frappe angélique", "colpo angelico", "golpes angelicales", "anielskie skrzydła"));
			Rows.Add (new WordsRow ("att_speciale_aelita", "creativity", "don de synthétisation", "dono della creazione", "sintetización", "kreatywność"));
			// Row 431. The amount written in the text is wording only, and nothing in this class
			// links it to a game value.
			Rows.Add (new WordsRow ("att_speciale_aelita_description", "makes it immune to damages and gives back 10 HP", "rend insensible aux dégâts et rend 10 PV", "lo rende immune ai danni e rende 10 HP", "lo/la hace inmune a los daños y le devuelve 10 PS", "czyni odpornym na ataki i przywraca 10 HP"));
			Rows.Add (new WordsRow ("att_normale_odd", "laser arrow", "flèche laser", "freccia laser", "flecha láser", "laserowa strzała"));
			Rows.Add (new WordsRow ("att_puissante_odd", "backflip", "salto arrière", "salto all'indietro", "voltereta", "backflip"));
			Rows.Add (new WordsRow ("att_massive_odd", "laser arrow's rain", "pluie de tirs", "pioggia di frecce laser", "lluvia de flechas láser", "deszcz laserowych strzał"));
			Rows.Add (new WordsRow ("att_speciale_odd", "shield", "bouclier", "scudo", "escudo", "tarcza"));
			Rows.Add (new WordsRow ("att_speciale_odd_description", "for any damage received, half of it his send back to the opponent", "pour tout dégât reçu, la moitié est renvoyée à l'adversaire", "per ogni danno ricevuto, la metà è restituito al mittente", "inflinge la mitad del daño recibido al oponente", "połowa zadanych przez przeciwnika obrażeń rani również jego"));
			Rows.Add (new WordsRow ("att_normale_ulrich", "impact", "impact", "impatto", "impacto", "uderzenie"));
			Rows.Add (new WordsRow ("att_puissante_ulrich", "triangulate", "triangulaire", "triangolarizzazione", "triangular", "triangulacja"));
			Rows.Add (new WordsRow ("att_massive_ulrich", "faithful blade", "lame fidèle", "lama fedele", "hoja fiel", "wierne ostrze"));
			Rows.Add (new WordsRow ("att_speciale_ulrich", "triplicate", "triplicata", "triplicazione", "triplicar", "triplikacja"));
			Rows.Add (new WordsRow ("att_speciale_ulrich_description", "prevent next enemy action and decrease his defense", "empêche l'ennemi d'agir et baisse sa défense", "previene l'azione del prossimo nemico e riduce la difesa", "previene la acción del próximo enemigo y reduce su defensa", "blokuje następną akcję przeciwnika i zmniejsza jego osłonę"));
			Rows.Add (new WordsRow ("att_normale_yumi", "launch range", "lancer d'éventail", "lancio del ventaglio", "lanzar abanico", "rzut wachlarzem"));
			Rows.Add (new WordsRow ("att_puissante_yumi", "telekinesis", "télékinésie", "telecinesi", "telequinesis", "telekineza"));
			Rows.Add (new WordsRow ("att_massive_yumi", "japanese spinning", "toupie japonaise", "trottola giapponese", "peonza japonesa", "japoński obrót"));
			Rows.Add (new WordsRow ("att_speciale_yumi", "partnership", "soutien", "sostegno", "apoyo", "współpraca"));
			Rows.Add (new WordsRow ("att_speciale_yumi_description", "gives back 2 AP to all others lyokowarriors in battle", "redonne 2 PA à tous les autres Lyokoguerriers dans le combat", "restituisce 2 PA a tutti gli altri guerrieri lyoko in battaglia", "devuelve 2 PA a todos los guerreros lyoko en el combate", "przywraca 2 PA wszystkim pozostałym Wojownikom Lyoko w walce"));
			Rows.Add (new WordsRow ("att_normale_william", "shock", "choc", "shock", "impacto", "szok"));
			Rows.Add (new WordsRow ("att_puissante_william", "charge", "charge", "carica", "carga", "szarża"));
			Rows.Add (new WordsRow ("att_massive_william", "shockwave", "onde de choc", "onda shock", "onda de choque", "fala uderzeniowa"));
			Rows.Add (new WordsRow ("att_speciale_william", "blindness", "aveuglement", "cecità", "cegar", "oślepienie"));
			Rows.Add (new WordsRow ("att_speciale_william_description", "minimal damages on all enemies and reduce their attack power", "dégats légers sur tous les ennemis et réduit leur puissance d'attaque", "danno minimo a tutti i nemici e riduce il loro attacco per 1 turno", "causa daños leves a todos los enemigos y les reduce su ataque durante un turno", "zadaje lekkie obrażenia wszystkim przeciwnikom i zmniejsza ilość zadawanych przez nich obrażeń przez jedną turę"));
			// Row 452. Several monster rows repeat identical texts, for instance rows 452 and 455.
			// They stay separate so each monster's attack is looked up by its own key and can be
			// edited on its own.
			Rows.Add (new WordsRow ("att_normale_krabe", "lazer shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_krabe", "ventral lazer", "laser ventral", "ventaglio laser", "láser ventral", "laser z korpusu"));
			Rows.Add (new WordsRow ("att_massive_krabe", "multi lazer", "rafale de tirs", "raffica di colpi", "ráfaga láser", "multilaser"));
			Rows.Add (new WordsRow ("att_normale_kankrelat", "lazer shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_kankrelat", "concentrated fire", "tir concentré", "fuoco concentrato", "láser concentrado", "skoncentrowany ogień"));
			Rows.Add (new WordsRow ("att_massive_kankrelat", "multi lazer", "rafale de tirs", "raffica di colpi", "ráfaga láser", "multilaser"));
			Rows.Add (new WordsRow ("att_normale_megatank", "vertical shot", "tir vertical", "colpo verticale", "disparo vertical", "strzał pionowy"));
			Rows.Add (new WordsRow ("att_puissante_megatank", "vertical shot charged", "tir vertical chargé", "colpo verticale caricato", "disparo vertical cargado", "strzał pionowy naładowany"));
			Rows.Add (new WordsRow ("att_massive_megatank", "horizontal shot", "tir horizontal", "colpo orizzontale", "disparo horizontal", "strzał poziomy"));
			Rows.Add (new WordsRow ("att_normale_frolion", "laser shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_frolion", "jet acid", "jet d'acide", "getto acido", "ácido", "kwas"));
			Rows.Add (new WordsRow ("att_massive_frolion", "multi lazer", "rafale de tirs", "raffica di colpi", "ráfaga láser", "multilaser"));
			Rows.Add (new WordsRow ("att_normale_block", "lazer shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_block", "fire rings", "anneaux de feu", "anello di fuoco", "anillos de fuego", "ogniste pierścienie"));
			Rows.Add (new WordsRow ("att_massive_block", "ice shot", "laser glaçant", "laser ghiacciante", "rayo congelador", "lodowy promień"));
			Rows.Add (new WordsRow ("att_normale_tarentule", "double shot", "double tir", "doppio colpo", "disparo doble", "podwójny strzał"));
			Rows.Add (new WordsRow ("att_puissante_tarentule", "two legs shot", "tir à deux pattes", "calcio a due gambe", "disparo bípedo", "strzał na dwóch nogach"));
			Rows.Add (new WordsRow ("att_massive_tarentule", "multi lazer", "rafale de tirs", "raffica di colpi", "ráfaga láser", "multilaser"));
			Rows.Add (new WordsRow ("att_normale_manta", "lazer shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_manta", "concentrated fire", "tir concentré", "fuoco concentrato", "láser concentrado", "skoncentrowany ogień"));
			Rows.Add (new WordsRow ("att_massive_manta", "floating mines", "mines flottantes", "mine fluttuanti", "minas flotantes", "latające miny"));
			Rows.Add (new WordsRow ("att_normale_manta_noire", "lazer shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_manta_noire", "concentrated fire", "tir concentré", "fuoco concentrato", "láser concentrado", "skoncentrowany ogień"));
			Rows.Add (new WordsRow ("att_massive_manta_noire", "floating mines", "mines flottantes", "mine fluttuanti", "minas flotantes", "latające miny"));
			Rows.Add (new WordsRow ("att_normale_rampant", "lazer shot", "tir laser", "colpo laser", "láser", "strzał z lasera"));
			Rows.Add (new WordsRow ("att_puissante_rampant", "concentrated fire", "tir concentré", "fuoco concentrato", "láser concentrado", "skoncentrowany ogień"));
			Rows.Add (new WordsRow ("att_massive_rampant", "multi lazer", "rafale de tirs", "raffica di colpi", "ráfaga láser", "multilaser"));
			// Rows 479 to 482: kolosse is the only monster block with a speciale row. Building
			// "att_speciale_" + a monster key therefore finds a row only for kolosse; for krabe
			// the parse fails, logs and returns null.
			Rows.Add (new WordsRow ("att_normale_kolosse", "pounding", "martèlement", "martellamento", "porrazo", "łomotanie"));
			Rows.Add (new WordsRow ("att_puissante_kolosse", "squashing", "écrasement", "schiacciamento", "aplastar", "zgniatanie"));
			Rows.Add (new WordsRow ("att_massive_kolosse", "swipe", "balayage", "trascinamento", "barrido", "zepchnięcie"));
			Rows.Add (new WordsRow ("att_speciale_kolosse", "shell(regenerate)", "carapace(régénère)", "carapace(rigenerazione)", "escudo (regeneración)", "powłoka(regeneracja)"));
			// Rows 483 to 490 are labels and states for one kind of threat. The three numbered
			// state rows, 485 to 487, put the digit in the middle of the key, so they are built as
			// "etat" + n + "Spectre".
			Rows.Add (new WordsRow ("puissanceSpectre", "power", "puissance", "energia", "poder", "moc"));
			Rows.Add (new WordsRow ("etatSpectre", "condition", "état", "condizione spettro", "estado", "stan"));
			Rows.Add (new WordsRow ("etat1Spectre", "dangerous", "dangereux", "pericoloso", "peligroso", "niebezpieczny"));
			Rows.Add (new WordsRow ("etat2Spectre", "slowed down", "ralenti", "rallentato(a)", "ralentizado", "spowolniony"));
			Rows.Add (new WordsRow ("etat3Spectre", "locked", "bloqué", "bloccato(a)", "bloqueado", "zablokowany"));
			Rows.Add (new WordsRow ("seuilDegats", "damages", "dégâts", "danno causato", "daño causado", "zniszczenia spowodowane"));
			Rows.Add (new WordsRow ("spectredetect", "terrestrial spectrum detected", "spectre terrestre détecté", "rilevato spettro terrestre", "espectro terrestre detectado", "naziemne zniszczenia spowodowane"));
			Rows.Add (new WordsRow ("gameOver_spectre", "Xana´s spectrum has done too much damage", "le spectre de xana a fait trop de dégâts", "lo spettro di Xana ha causato molti danni", "el espectro de xana ha causado muchos daños", "spektrum Xany spowodowało zbyt duże zniszczenia"));
			// Rows 491 to 500 end in a digit from 0 to 9. "identiteSpectre" + n with n from 0 to 9
			// therefore parses to row 491 + n, while n = 10 gives a name with no member and
			// returns null.
			Rows.Add (new WordsRow ("identiteSpectre0", "man in black", "homme en noir", "uomo in nero", "hombre de negro", "człowiek w czerni"));
			Rows.Add (new WordsRow ("identiteSpectre1", "xanafied teacher", "professeur xanatifié", "professore xanificato", "profesor xanificado", "sksanafikowany nauczyciel"));
			Rows.Add (new WordsRow ("identiteSpectre2", "xanafied student", "élève xanatifié", "studente xanificato", "estudiante xanificado", "sksanafikowany uczeń"));
			Rows.Add (new WordsRow ("identiteSpectre3", "electric cloud", "nuage électrique", "nuvola elettrica", "nube eléctrica", "elektryczna chmura"));
			Rows.Add (new WordsRow ("identiteSpectre4", "xanafied crows", "corbeaux xanatifiés", "corvi xanificati", "cuervos xanificados", "sksanafikowane tłumy"));
			Rows.Add (new WordsRow ("identiteSpectre5", "xanafied rats", "rats xanatifiés", "topi xanificati", "ratas xanificadas", "sksanafikowane szczury"));
			Rows.Add (new WordsRow ("identiteSpectre6", "xanafied hornets", "frelons xanatifiées", "hornet xanificati", "avispas xanificadas", "sksanafikowane szerszenie"));
			Rows.Add (new WordsRow ("identiteSpectre7", "xanafied wolves", "loups xanatifiés", "lupi xanificati", "lobos xanificados", "sksanafikowane wilki"));
			Rows.Add (new WordsRow ("identiteSpectre8", "poltergeist", "esprit frappeur", "poltergeist", "poltergeist", "poltergeist"));
			// Row 500 holds the same texts as clone_polymorphe at row 560. The two keys are
			// separate rows, so editing one leaves the other unchanged.
			Rows.Add (new WordsRow ("identiteSpectre9", "polymorphic clone", "clone polymorphe", "clone polimorfo", "clon polimórfico", "klon polimorficzny"));
			// Rows 501 to 512 alternate a region and a site for each of six places. The site sits
			// one index after its region, as rows 501 and 502 show, only because of this ordering.
			Rows.Add (new WordsRow ("scFrance", "France", "France", "Francia", "Francia", "Francja"));
			Rows.Add (new WordsRow ("scFrance2", "Boulogne Billancourt Factory", "Usine de Boulogne Billancourt", "Fabbrica di Boulogne Billancourt", "Fábrica de Boulogne-Billancourt", "Fabryka w Boulogne Billancourt"));
			Rows.Add (new WordsRow ("scJapon", "Japan", "Japon", "Giappone", "Japón", "Japonia"));
			Rows.Add (new WordsRow ("scJapon2", "Kawaguchi Dam", "Barrage de Kawaguchi", "Diga di Kawaguchi", "Presa de Kawaguchi", "Tama Kawaguchi"));
			Rows.Add (new WordsRow ("scAmazonie", "Amazonia", "Amazonie", "Amazzonia", "Amazonas", "Amazonia"));
			Rows.Add (new WordsRow ("scAmazonie2", "Scientific Base", "Base scientifique", "Base scientifica", "Base científica", "Ośrodek naukowy"));
			Rows.Add (new WordsRow ("scNvMexique", "New Mexico", "Nouveau Mexique", "Nuovo Messico", "Nuevo México", "Nowy Meksyk"));
			Rows.Add (new WordsRow ("scNvMexique2", "Military Base", "Base militaire", "Base militare", "Base militar", "Baza wojskowa"));
			Rows.Add (new WordsRow ("scSiberie", "Siberia", "Sibérie", "Siberia", "Siberia", "Syberia"));
			Rows.Add (new WordsRow ("scSiberie2", "Yakutsk Scientific Base", "Base scientifique de Yakutsk", "Base scientifica di Yakutsk", "Base científica de Yakutsk", "Baza naukowa Yakutsk"));
			Rows.Add (new WordsRow ("scEspace", "Space", "Espace", "Spazio", "Espacio", "Przestrzeń kosmiczna"));
			Rows.Add (new WordsRow ("scEspace2", "Space station", "Station Spatiale Internationale", "Stazione Spaziale Internazionale", "Estación espacial", "Stacja kosmiczna"));
			// Rows 513 to 517 name five sectors, rows 518 to 522 their replika counterparts and
			// rows 523 to 528 the networks. The replika and network groups list forest before ice,
			// while the sector group lists ice before forest. An offset of 5 therefore holds for
			// montagne, desert and carthage, but not for those two.
			Rows.Add (new WordsRow ("montagne", "mountain", "montagne", "montagna", "montañas", "góry"));
			Rows.Add (new WordsRow ("desert", "desert", "desert", "deserto", "desierto", "pustynia"));
			Rows.Add (new WordsRow ("banquise", "ice", "banquise", "ghiaccio", "hielo", "lód"));
			Rows.Add (new WordsRow ("foret", "forest", "foret", "foresta", "bosque", "las"));
			Rows.Add (new WordsRow ("carthage", "carthage", "carthage", "cartagine", "sector 5", "kartagina "));
			Rows.Add (new WordsRow ("replikamontagne", "mountain replika", "replika montagne", "replika montagna", "réplika de las montañas", "górska replika"));
			Rows.Add (new WordsRow ("replikadesert", "desert replika", "replika desert", "replika deserto", "réplika del desierto", "pustynna replika"));
			Rows.Add (new WordsRow ("replikaforet", "forest replika", "replika foret", "replika foresta", "réplika del bosque", "lódowa replika"));
			Rows.Add (new WordsRow ("replikabanquise", "ice replika", "replika banquise", "replika ghiaccio", "réplika del hielo", "leśna replika"));
			Rows.Add (new WordsRow ("replikacarthage", "carthage replika", "replika carthage", "replika cartagine", "réplika del sector 5", "replika kartaginy"));
			Rows.Add (new WordsRow ("reseauLyoko", "lyoko network", "réseau lyoko", "rete lyoko", "red de lyoko", "sieć Lyoko"));
			Rows.Add (new WordsRow ("reseauReplikaMontagne", "mountain replika network", "réseau replika\u00A0montagne", "rete replika montagna", "red de réplika de las montañas", "sieć górskiej repliki"));
			Rows.Add (new WordsRow ("reseauReplikaDesert", "desert replika network", "réseau replika desert", "rete\u00A0replika deserto", "red de réplika del desierto", "sieć pustynnej repliki"));
			Rows.Add (new WordsRow ("reseauReplikaForet", "forest replika network", "réseau replika foret", "rete\u00A0replika foresta", "red de réplika del bosque", "sieć lódowej repliki"));
			Rows.Add (new WordsRow ("reseauReplikaBanquise", "ice replika network", "réseau replika banquise", "rete\u00A0replika ghiaccio", "red de réplika del hielo", "sieć leśnej repliki"));
			Rows.Add (new WordsRow ("reseauReplikaCarthage", "carthage replika network", "réseau replika carthage", "rete replika cartagine", "red de réplika del sector 5", "sieć repliki kartaginy"));
			// Row 529 begins the character names. GetRow("aelita") returns this row, but "Aelita"
			// fails the case-sensitive parse and returns null.
			Rows.Add (new WordsRow ("aelita", "aelita", "aelita", "aelita", "aelita", "aelita"));
			Rows.Add (new WordsRow ("odd", "odd", "odd", "odd", "odd", "odd"));
			Rows.Add (new WordsRow ("ulrich", "ulrich", "ulrich", "ulrich", "ulrich", "ulrich"));
			Rows.Add (new WordsRow ("yumi", "yumi", "yumi", "yumi", "yumi", "yumi"));
			Rows.Add (new WordsRow ("jeremie", "jeremy", "jérémie", "jeremy", "jeremy", "jeremy"));
			Rows.Add (new WordsRow ("william", "william", "william", "william", "william", "william"));
			Rows.Add (new WordsRow ("franz", "franz", "franz", "franz", "franz", "franz"));
			Rows.Add (new WordsRow ("hopper", "hopper", "hopper", "hopper", "hopper", "hopper"));
			Rows.Add (new WordsRow ("anthea", "anthea", "anthéa", "anthéa", "anthea", "antea"));
			// Rows 538 to 544 are vehicle names that are mostly the same in every column. Each
			// still occupies an index, so removing one would shift every later row.
			Rows.Add (new WordsRow ("overbike", "overbike", "overbike", "overbike", "overbike", "overbike"));
			Rows.Add (new WordsRow ("overwing", "overwing", "overwing", "overwing", "overwing", "overwing"));
			Rows.Add (new WordsRow ("overboard", "overboard", "overboard", "overboard", "overboard", "overboard"));
			Rows.Add (new WordsRow ("rorkal", "rorkal", "rorkal", "rorkal", "rorkal", "rorkal"));
			Rows.Add (new WordsRow ("navskid", "navskid", "navskid", "navskid", "navskid", "navskid"));
			Rows.Add (new WordsRow ("skidbladnir", "skidbladnir", "skidbladnir", "skidbladnir", "skidbladnir", "skidbladnir"));
			Rows.Add (new WordsRow ("transporteur", "transporter", "transporteur", "trasportatore", "transportador", "transporterze"));
			// Row 545, the key krabe. The same word also appears as a suffix in att_normale_krabe
			// at row 452, but the getters match whole member names only and treat the two as
			// unrelated.
			Rows.Add (new WordsRow ("krabe", "krab", "krabe", "krabe", "cangrejo", "krab"));
			Rows.Add (new WordsRow ("block", "blok", "block", "block", "bloque", "blok"));
			Rows.Add (new WordsRow ("kankrelat", "kankrelat", "kankrelat", "kankrelat", "cucarachas", "karaluch"));
			Rows.Add (new WordsRow ("frolion", "hornet", "frolion", "hornet", "avispas", "szerszeń"));
			Rows.Add (new WordsRow ("tarentule", "tarentula", "tarentule", "tarantula", "tarántula", "tarantula"));
			Rows.Add (new WordsRow ("megatank", "megatank", "megatank", "megatank", "megatanque", "megaczołg"));
			Rows.Add (new WordsRow ("gardien", "guardian", "gardien", "guardiano", "guardián", "strażnik"));
			Rows.Add (new WordsRow ("meduse", "scyphozoa", "méduse", "scyphozoa", "scyphozoa", "scyfozoa"));
			// Rows 553 and 554 are manta and manta_noire, and row 563 is manta_hopper. The shared
			// stem does not make them neighbours, so each must be fetched by its full name.
			Rows.Add (new WordsRow ("manta", "manta", "manta", "manta", "manta", "manta"));
			Rows.Add (new WordsRow ("manta_noire", "black manta", "manta noire", "manta nera", "manta negra", "czarna manta"));
			Rows.Add (new WordsRow ("rampant", "creeper", "rampant", "creeper", "gusano", "pełzacz"));
			Rows.Add (new WordsRow ("kolosse", "kolossus", "kolosse", "kolossus", "koloso", "kolos"));
			Rows.Add (new WordsRow ("kalamar", "kalamar", "kalamar", "kalamar", "kalamar", "kalmar"));
			Rows.Add (new WordsRow ("kongre", "kongre", "kongre", "kongre", "kongrio", "konger"));
			Rows.Add (new WordsRow ("rekin", "shark", "rekin", "shark", "tiburón", "rekin"));
			Rows.Add (new WordsRow ("clone_polymorphe", "polymorphic clone", "clone polymorphe", "clone polimorfo", "clon polimórfico", "klon polimorficzny"));
			// Rows 561 to 564 close the entity list. clone, clone_aelita and clone_polymorphe are
			// three separate whole names for the parser.
			Rows.Add (new WordsRow ("clone", "clone", "clone", "clone", "clon", "klon"));
			Rows.Add (new WordsRow ("clone_aelita", "aelita's clone", "clone d'aelita", "clone di aelita", "clon de aelita", "klon aelity"));
			Rows.Add (new WordsRow ("manta_hopper", "hopper's manta", "manta de hopper", "manta di hopper", "manta de hopper", "manta hoppera"));
			Rows.Add (new WordsRow ("rampant_hopper", "hopper's creeper", "rampant de hopper", "creeper di hopper", "gusano de hopper", "pełzacz hoppera"));
			// Row 565 is the last one. (int)rowIds.test is 565 and Rows.Count is 566, so a cast
			// value of 566 or more falls outside the list and sends the getters to their error
			// branch.
			Rows.Add (new WordsRow ("test", "test", "test", "test", "test", "test"));
		}

		/// <summary>
		/// Returns the single table built by NestedWords. The first read triggers the private
		/// constructor and later reads return the same object, so callers can keep the reference or
		/// read it again with the same result.
		/// </summary>
		public static Words Instance {
			// Reading NestedWords.instance is what starts type initialization of the holder class.
			// Using the rowIds enum or the Words type alone does not build the table.
			get { return NestedWords.instance; }
		}

		/// <summary>
		/// A holder class with nothing but the instance field and an empty static constructor.
		/// Nesting it ties construction to the first read of Instance rather than to the first use
		/// of anything else on Words.
		/// </summary>
		private class NestedWords
		{
			/// <summary>
			/// An explicit static constructor, even an empty one, stops the C# compiler from
			/// marking the type beforefieldinit. The runtime then runs the field initializer at the
			/// first access to instance, not earlier at a time of its own choosing.
			/// </summary>
			static NestedWords () { }

			/// <summary>
			/// Created once by the runtime's type initializer, which runs a single time per type.
			/// readonly keeps later code from putting a different table in its place.
			/// </summary>
			internal static readonly Words instance = new Words ();
		}

		/// <summary>
		/// Looks up a row by key text and returns it through the IGoogle2uRow interface. The text
		/// is parsed into a rowIds value, and that value is used as the Rows index, so "tour" gives
		/// 9 and returns Rows[9]. On failure it logs and returns null, so callers need a null
		/// check.
		/// </summary>
		public IGoogle2uRow GetGenRow (string in_RowString)
		{
			// Starts as null so that every caught failure leaves null as the result.
			IGoogle2uRow rd = null;
			// Both the parse and the list index sit inside one try. An ArgumentOutOfRangeException
			// from the index derives from ArgumentException, so the catch below handles it too.
			try {
				// Enum.Parse here is case-sensitive, trims surrounding white space, accepts
				// numeric strings ("37" gives ctt3) and ORs comma-separated names
				// ("tour,territoire" gives 11, mvoice). A numeric string beyond the int range
				// throws OverflowException, which is not an ArgumentException, so it leaves this
				// method uncaught.
				rd = (IGoogle2uRow)Instance.Rows [(int)System.Enum.Parse (typeof(rowIds), in_RowString)];
			} catch (ArgumentException) {
				// Reached for an unknown name, an empty or white-space string, a null argument
				// (ArgumentNullException derives from ArgumentException) and a parsed number
				// outside 0 to 565. In that last case the message still says the text is not a
				// member, for example "600 is not a member of the rowIds enumeration."
				Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null after any caught failure, otherwise the row. Debug.LogError writes to the Unity
			// console without throwing, so execution continues with whatever this returns.
			return rd;
		}

		/// <summary>
		/// Typed lookup that returns the row as IGoogle2uRow. With no parse step it cannot fail on
		/// spelling, only on a value cast from an int outside 0 to 565, such as (rowIds)600 or
		/// (rowIds)(-1).
		/// </summary>
		public IGoogle2uRow GetGenRow (rowIds in_RowID)
		{
			IGoogle2uRow rd = null;
			try {
				// Relies on rowIds starting at 0 and counting up by one with no gaps, which the
				// enum declaration below provides. An explicit value on any later member would
				// break the index match for every member after it.
				rd = (IGoogle2uRow)Instance.Rows [(int)in_RowID];
			} catch (ArgumentOutOfRangeException e) {
				// The List indexer throws ArgumentOutOfRangeException for a negative index or one
				// at or beyond Rows.Count. The message starts with in_RowID, which prints the
				// member name for defined values and the bare number, such as "600", for undefined
				// ones.
				Debug.LogError ("" + in_RowID + " not found: " + e.Message);
			}
			// Same contract as the string overload: the row, or null after a logged error.
			return rd;
		}

		/// <summary>
		/// Same index lookup as GetGenRow(rowIds), but it returns the concrete WordsRow type, so
		/// callers reach the row's own members without a cast of their own.
		/// </summary>
		public WordsRow GetRow (rowIds in_RowID)
		{
			WordsRow rd = null;
			try {
				// Instance.Rows is this object's own list, because the only Words the shown code
				// creates is the one NestedWords holds.
				rd = (WordsRow)Instance.Rows [(int)in_RowID];
			} catch (ArgumentOutOfRangeException e) {
				// Logs the value and the indexer's message, then falls through to return null.
				Debug.LogError ("" + in_RowID + " not found: " + e.Message);
			}
			return rd;
		}
		/// <summary>
		/// String form of GetRow. It parses the key exactly as GetGenRow(string) does, then returns
		/// a WordsRow. "startgame" returns row 86 and "startGame" returns row 104, because case
		/// matters.
		/// </summary>
		public WordsRow GetRow (string in_RowString)
		{
			WordsRow rd = null;
			try {
				// The parsed enum is cast to int in one step. Parsing and indexing both sit under
				// the ArgumentException catch, so a bad name and a parsed number past the end are
				// reported with the same message.
				rd = (WordsRow)Instance.Rows [(int)System.Enum.Parse (typeof(rowIds), in_RowString)];
			} catch (ArgumentException) {
				// The logged text echoes the caller's string, which makes a misspelt key visible
				// in the console. With a null argument the message begins with " is not a member",
				// because a null string concatenates as nothing.
				Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
			}
			return rd;
		}
		/// <summary>
		/// Key enum whose numeric values double as Rows indices and whose member names are the
		/// strings the string getters accept. Its 566 members run from 0 to 565 and must stay in
		/// the same order as the Add calls and rowNames.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// The explicit =0 pins the first index. Every later member takes the previous value
			/// plus one, which is what lets (int)member address Rows.
			/// </summary>
			commandenonEntrer=0,
			commandFalse,
			commandeInutilisable,
			commandeInutilisableJEU,
			commandeInutilisableMISSION,
			procedure,
			procCorresp,
			notransport,
			virtualization,
			/// <summary>
			/// 9, the value that "tour" and "9" both parse to. OR-ed with territoire's 10 it gives
			/// 11, the value of mvoice two members below.
			/// </summary>
			tour,
			territoire,
			mvoice,
			ouvert,
			deja,
			complete,
			disconnect,
			connect,
			init,
			noinit,
			activ,
			desactiv,
			dispo,
			indispo,
			indispoVersion,
			annuler,
			commencer,
			terminer,
			selected,
			selection,
			found,
			notfound,
			locked,
			unlocked,
			localisee,
			verbelocaliser,
			verbeutilise,
			enCours,
			/// <summary>
			/// 37. For a defined member, ToString gives the name, so an error logged with this
			/// value would print "ctt3" rather than 37.
			/// </summary>
			ctt3,
			OuvreF,
			CloseF,
			bloqueEntreMonde,
			IDphoneReconnu,
			inversClim,
			pasTourReperee,
			tourActivePar,
			razScanSave,
			razScanProgress,
			nosectordisplay,
			/// <summary>
			/// 48. Enum.IsDefined(typeof(rowIds), n) is true for every n from 0 to 565 and false
			/// outside that range, a check a caller can run before casting an int to rowIds.
			/// </summary>
			retour,
			retourP,
			mission_restart,
			mission_next,
			mission_resultats,
			mission_resultat_win,
			resultats,
			gametime,
			mostKilledMonster,
			virtTotal,
			nbXanatif,
			nbDexanatif,
			timelineCreated,
			anomalyCaused,
			favoritesSector,
			favoriteLG,
			frontiereRescue,
			lostLG,
			mission_menu,
			menuprincipal,
			nomreadme,
			campaignmode,
			customgame,
			quickgame,
			help,
			medias,
			configurationGenerale,
			configurationXana,
			/// <summary>
			/// 76. Enum.GetNames(typeof(rowIds)) returns the names sorted by value, which here is
			/// declaration order, so its result lines up with rowNames and Rows entry by entry.
			/// </summary>
			operatorSc,
			othergames,
			about,
			siteOfficiel,
			videos,
			noreponse,
			lgPerdu,
			perduF,
			materCodeShut,
			materCode,
			/// <summary>
			/// 86. It differs from startGame (104) only in letter case. C# identifiers are
			/// case-sensitive, so both can exist, and Enum.Parse without its ignoreCase flag keeps
			/// them apart.
			/// </summary>
			startgame,
			fullscreenonoff,
			fullscreen,
			difficulty,
			/// <summary>
			/// 90. aucun and aucun_fem are adjacent at 90 and 91, like the other base and feminine
			/// pairs up to 99.
			/// </summary>
			aucun,
			aucun_fem,
			low,
			low_fem,
			normal,
			normal_fem,
			high,
			high_fem,
			veryhigh,
			veryhigh_fem,
			easy,
			hard,
			quitter,
			quitterp,
			/// <summary>
			/// 104. This spelling with a capital G must be passed exactly; using the enum member
			/// avoids confusing it with startgame at 86.
			/// </summary>
			startGame,
			codeTerreOblig,
			modifAdn,
			connexionLyokoauto,
			connexionCarthageauto,
			sp,
			aelitaOnLyoko,
			costumes,
			costumechoix_0,
			costumechoix_1,
			xanatified,
			williamXana,
			franzHopperAlive,
			lyokoOnStartup,
			garageSkidOnStartup,
			skidbladnirOnStartup,
			kadicTrouble,
			initiative,
			reactivity,
			xanaMonsterQuantity,
			xanaReplikaQuantity,
			xanaAttackOnStartup,
			xanaDnaAttacks,
			xanaEarthAttacks,
			xanaSectorAttacks,
			xanaCoreAttacks,
			xanaSkidbladnirAttacks,
			xanaScyphozoaUse,
			xanaGuardianUse,
			xanaPolymorphUse,
			xanaKolossusUse,
			/// <summary>
			/// 135. Casting from int is unchecked, so (rowIds)135 is saison and (rowIds)9999 is
			/// still a rowIds value. Only the getters' catch blocks turn such a value into a logged
			/// null.
			/// </summary>
			saison,
			configtype,
			configgeneral,
			configxana,
			preferences,
			options,
			custom,
			aleatoire,
			peDesactiv,
			peActiv,
			sousTitre,
			initTerminer,
			desactiverPE,
			aelitaException,
			enCombatDevirtNO,
			devirtmaxAtteint,
			devirtDejaPret,
			noVirtDevirtImp,
			/// <summary>
			/// 153. C# allows the accented letter in an identifier, and Enum.Parse compares names
			/// character by character, so only a string holding the same é finds this member.
			/// </summary>
			estEntréTour,
			estArriveLimite,
			lyokog,
			monstres,
			lyokoguerriers,
			noVirt,
			noScann,
			scanBlocage,
			scandeBlocage,
			scanIndispo,
			majIdentifiants,
			/// <summary>
			/// 164. Member names mix casing styles, such as ErreurCoord, Dejascanvirt and Mperdu.
			/// Each string must copy the exact capitalisation, since "erreurCoord" fails to parse.
			/// </summary>
			ErreurCoord,
			valuesError,
			crd,
			transfsave,
			transfimpo,
			dejaEnDevirt,
			notransf,
			autreScan,
			Dejascanvirt,
			scannEnCours,
			scanner,
			scanned,
			transferV,
			scanV,
			virtV,
			infront,
			Mperdu,
			Mmater,
			Mdemater,
			pasVirt,
			pasMater,
			saveTransf,
			ErrorNoVirtZone,
			virtCible,
			adesactiver,
			empecheXana,
			valeurIncorrecte,
			fAnomalieActiv,
			fAnomalieDesactiv,
			procTransfImpo,
			procDevirtEnCours,
			fTransitionOpen,
			phoneNotOpen,
			MdejaConducteur,
			localInit,
			localImpo,
			localTerm,
			rechercheEnCours,
			search,
			fermetureIndispo,
			redimensionneIndispo,
			reducImpo,
			agrandImpo,
			progIndispo,
			foncIndispo,
			erreurRVLPsec,
			recherchePhone,
			affichagePetro,
			brouillagePhone,
			debrouillagePhone,
			desactiverInhib,
			isEnRoute,
			arriveUsine,
			/// <summary>
			/// 217, the first game-over member. The others are at 298 to 300 and 490, so they do
			/// not form one range.
			/// </summary>
			gameOver_meteorite,
			indispoCond,
			toucheConfig,
			controleSatPasOuvert,
			controleSatDejaDebloq,
			bloquerperso,
			blocageBus,
			viensUsine,
			retourneUsine,
			isIndispo,
			isIndispoMission,
			inhibiteurs,
			correctionADN,
			LGmanqueMelangeADN,
			protectionInhib,
			tourADN_pas_adapt,
			pasDansTour,
			tourKoImpo,
			tropPassagers,
			connexionSite,
			newVersionAV,
			NOnewVersionAV,
			connexionEchec,
			upVmanque,
			upVcalibrage,
			uneSeuleRechargeFleches,
			devirtImpoParalyser,
			ImpoXanatif,
			ImpoInconscient,
			ImpoAdn,
			cloneErreur,
			cloneErreur2,
			cloneCreate,
			cloneTempsEcouler,
			cloneIA,
			connexionLyoko,
			autoconnexionLyoko,
			autoconnexionCv,
			attackUnavailable,
			/// <summary>
			/// 256, the first of the eleven bloc members, which run to 266 without a gap.
			/// </summary>
			blocChute,
			blocPassagerSur,
			blocConduitPar,
			blocConfusion,
			blocGel,
			blocXanaControl,
			blocSuperSmoke,
			blocParalysie,
			blocTransporteur,
			blocAttendsDevirt,
			blocInconscient,
			rassemblementAC,
			lockAC,
			sortirT,
			entrerT,
			activerClef,
			extremeTerritoire,
			noScannerAvailable,
			noScannerSelected,
			depowerScannerImpoPeople,
			powerScanner,
			depowerScanner,
			territoireDejaCree,
			manqueEnergieProgOFF,
			energieRestante,
			pasAssezEnergie,
			configTransfertTour,
			noEnergyToRecup,
			planifReconstruction,
			ImpoplanifReconstructionAbsente,
			debutReconstructionLyoko,
			reconstr,
			decryptDejaEffect,
			aucuneTourForDecrypt,
			journalPasPret,
			doubleActivationImpo,
			xanadesactive,
			tour_control_SansAelita,
			intelligence,
			idUniversel,
			limitedAccess,
			passage,
			gameOver_dataStolen,
			gameOver_explosion,
			gameOver_xanaClefsLyoko,
			affReseauImpo,
			devMortelle,
			devMortelle1,
			connexionLyokoNeeded,
			impoInDestruct,
			/// <summary>
			/// 306. Short common words such as garageSkid, arena and clef are still whole member
			/// names; "Arena" with a capital letter does not parse.
			/// </summary>
			garageSkid,
			arena,
			clef,
			coeurLyoko,
			interfaceXana,
			polesud,
			polenord,
			ascenseur,
			tunnelTerritoire,
			impomonterVehicule_carTour,
			impomonterVehicule_carBougeTour,
			descendre,
			monter,
			ouvertureArenaGauche,
			ouvertureArenaDroite,
			labyrintheStart,
			labyrintheStop,
			labyrintheFermeture,
			labyrintheResolu,
			estArriveClef,
			activeClef,
			clefImpo,
			estArriveInterface,
			interrompreInterface,
			connecterInterface,
			connexionInterface,
			interruptionInterface,
			terminerInterface,
			impoInterfaceUtilisation,
			carthageVirtLimit,
			codesADNvol,
			codesADNvolSuite,
			codesADNrecupere,
			tunneldef,
			tunnelpasdef,
			ouvertArenaImpo,
			ouvertImpossibleCouloir,
			ouvertImpossibleLabyrinthe,
			rebootImpoTime,
			fermeAutoFconnexioncvLink,
			tourutilisee,
			/// <summary>
			/// 347, the start of the kiwi_ group. Inserting a member anywhere before here renumbers
			/// this and every later member, and the Add calls must move in step.
			/// </summary>
			kiwi_help,
			kiwi_news,
			kiwi_forumfr,
			kiwi_fb,
			kiwi_ask,
			kiwi_videos,
			kiwi_faq,
			kiwi_bugreport,
			loading,
			creerPar,
			credits_createdBy,
			credits_basedOn,
			credits_thanksBeta,
			credits_thanksTranslators,
			credits_thanksAnonymous,
			credits_thanksSpecial,
			newspage,
			facebookpage,
			trailer,
			socialNetwork,
			quality,
			motionBlur,
			camSensibility,
			superComputerBGNoise,
			resetAll,
			screenFolder,
			screenshot,
			fermeImpoDevirtEnCours,
			fermeTransportImpo,
			fermeTransportAuto,
			fermeLinkAuto,
			transpImpoSurface,
			transpImpoCarthage,
			/// <summary>
			/// 380. ADNstate_ members run from 380 to 384, and state_inconscient at 385 follows
			/// without that prefix.
			/// </summary>
			ADNstate_supersmoke,
			ADNstate_poison,
			ADNstate_gel,
			ADNstate_confus,
			ADNstate_triplicata,
			state_inconscient,
			supervitesseImpo,
			supervitesse,
			conducteur,
			passager,
			pasapas,
			/// <summary>
			/// 391. With defaite at 392 and egalite at 393, the three outcomes are consecutive
			/// values.
			/// </summary>
			victoire,
			defaite,
			egalite,
			combat,
			attenteTour,
			attenteCombat,
			debutCombat,
			tempsCombat,
			codeLyoko,
			codeEarth,
			retrieveData,
			connectData,
			destroySector,
			devImpoAelita,
			testDejaCommencer,
			changeT,
			emplacements,
			entities,
			overvehicule,
			strategies,
			avoidfights,
			actions,
			noAction,
			exeAction,
			agirTourImpoIsKo,
			manqueAP,
			actionPoint,
			healPoint,
			devierAtk,
			/// <summary>
			/// 420, the first of the attack members. Names such as att_normale_krabe can be built
			/// as text, but only the names declared here parse.
			/// </summary>
			att_normale_name,
			att_puissante_name,
			att_massive_name,
			att_speciale_name,
			att_normale_description,
			att_puissante_description,
			att_massive_description,
			att_normale_aelita,
			att_puissante_aelita,
			att_massive_aelita,
			att_speciale_aelita,
			att_speciale_aelita_description,
			att_normale_odd,
			att_puissante_odd,
			att_massive_odd,
			att_speciale_odd,
			att_speciale_odd_description,
			att_normale_ulrich,
			att_puissante_ulrich,
			att_massive_ulrich,
			att_speciale_ulrich,
			att_speciale_ulrich_description,
			att_normale_yumi,
			att_puissante_yumi,
			att_massive_yumi,
			att_speciale_yumi,
			att_speciale_yumi_description,
			att_normale_william,
			att_puissante_william,
			att_massive_william,
			att_speciale_william,
			att_speciale_william_description,
			/// <summary>
			/// 452, the first monster attack member. Monster blocks take three values each, except
			/// kolosse, which takes four, ending at 482.
			/// </summary>
			att_normale_krabe,
			att_puissante_krabe,
			att_massive_krabe,
			att_normale_kankrelat,
			att_puissante_kankrelat,
			att_massive_kankrelat,
			att_normale_megatank,
			att_puissante_megatank,
			att_massive_megatank,
			att_normale_frolion,
			att_puissante_frolion,
			att_massive_frolion,
			att_normale_block,
			att_puissante_block,
			att_massive_block,
			att_normale_tarentule,
			att_puissante_tarentule,
			att_massive_tarentule,
			att_normale_manta,
			att_puissante_manta,
			att_massive_manta,
			att_normale_manta_noire,
			att_puissante_manta_noire,
			att_massive_manta_noire,
			att_normale_rampant,
			att_puissante_rampant,
			att_massive_rampant,
			att_normale_kolosse,
			att_puissante_kolosse,
			att_massive_kolosse,
			att_speciale_kolosse,
			puissanceSpectre,
			etatSpectre,
			etat1Spectre,
			etat2Spectre,
			etat3Spectre,
			seuilDegats,
			spectredetect,
			gameOver_spectre,
			/// <summary>
			/// 491. identiteSpectre0 to identiteSpectre9 take 491 to 500, so subtracting 491 from
			/// the value gives the digit in the name.
			/// </summary>
			identiteSpectre0,
			identiteSpectre1,
			identiteSpectre2,
			identiteSpectre3,
			identiteSpectre4,
			identiteSpectre5,
			identiteSpectre6,
			identiteSpectre7,
			identiteSpectre8,
			identiteSpectre9,
			scFrance,
			scFrance2,
			scJapon,
			scJapon2,
			scAmazonie,
			scAmazonie2,
			scNvMexique,
			scNvMexique2,
			scSiberie,
			scSiberie2,
			scEspace,
			scEspace2,
			/// <summary>
			/// 513. The sector members montagne to carthage take 513 to 517, and their replika
			/// members start five values later at 518.
			/// </summary>
			montagne,
			desert,
			banquise,
			foret,
			carthage,
			replikamontagne,
			replikadesert,
			replikaforet,
			replikabanquise,
			replikacarthage,
			reseauLyoko,
			reseauReplikaMontagne,
			reseauReplikaDesert,
			reseauReplikaForet,
			reseauReplikaBanquise,
			reseauReplikaCarthage,
			/// <summary>
			/// 529, the first character member. The lower-case names here match the keys used in
			/// the constructor rows one for one.
			/// </summary>
			aelita,
			odd,
			ulrich,
			yumi,
			jeremie,
			william,
			franz,
			hopper,
			anthea,
			overbike,
			overwing,
			overboard,
			rorkal,
			navskid,
			skidbladnir,
			transporteur,
			/// <summary>
			/// 545. krabe the member and the krabe suffix in att_normale_krabe are unrelated to
			/// Enum.Parse, which only matches whole names.
			/// </summary>
			krabe,
			block,
			kankrelat,
			frolion,
			tarentule,
			megatank,
			gardien,
			meduse,
			manta,
			manta_noire,
			rampant,
			kolosse,
			kalamar,
			kongre,
			rekin,
			clone_polymorphe,
			clone,
			clone_aelita,
			manta_hopper,
			rampant_hopper,
			/// <summary>
			/// 565, the highest value. Rows.Count is one more, 566, so a declared member never
			/// reaches the out-of-range catch while the list is left as the constructor built it.
			/// </summary>
			test
		}
	}
}
