/*
 * Holds a fixed, in-memory table of localized interface sentences, where each row pairs a key with
 * five texts that read as English, French, Italian, Spanish and Polish. One shared instance is
 * built lazily through a nested holder class. Its constructor fills Rows in exactly the order of
 * the rowIds enumeration, so a row's list index equals its enum value. Lookups by enum cast the
 * value straight to an index, while lookups by string first turn the name into a rowIds value with
 * Enum.Parse. A name that cannot be resolved is logged through Unity's Debug.LogError and yields
 * null.
 */
using System;
using System.Collections.Generic;
using Google2u;
namespace Google2u
{
/// <summary>
/// Sealed data table implementing IGoogle2uDB. Its constructor is private, so Instance is the only
/// way other code obtains one, and every caller shares the same Rows list and the same texts.
/// </summary>
public sealed class Sentences : IGoogle2uDB
{
	/// <summary>
	/// Keys in the same order as rowIds, so rowNames[i] matches the name of enum value i and the
	/// key of Rows[i]. For example, rowNames[9] is "clickToStart", which is rowIds.clickToStart
	/// (value 9) and the tenth row the constructor adds. Editing this array, the enum or the
	/// constructor on its own breaks that three-way correspondence.
	/// </summary>
	public string [] rowNames = { "texteIntro","texteIntro2","texteIntro3","texteRoom","texteRoom2","lyokowandererDESCR","doctorwhoDESCR","disclaimer","legal","clickToStart","creditsDESCR","authorDESCR","titreDESCR","customgameDESCR","quickgameDESCR","campaignmodeDESCR","aelitaOnLyokoDESCR","autoconnexionLyokoDESCR","autoconnexionCvDESCR","lyokoOnStartupDESCR","operatorScDESCR","garageSkidOnStartupDESCR","skidbladnirOnStartupDESCR","initiativeDESCR","reactivityDESCR","xanaAttackOnStartupDESCR","xanaMonsterQuantityDESCR","xanaReplikaQuantityDESCR","xanaDnaAttacksDESCR","xanaEarthAttacksDESCR","xanaSectorAttacksDESCR","xanaCoreAttacksDESCR","xanaSkidbladnirAttacksDESCR","xanaScyphozoaUseDESCR","xanaGuardianUseDESCR","xanaPolymorphUseDESCR","xanaKolossusUseDESCR","williamXanaDESCR","franzHopperAliveDESCR","kadicTroubleDESCR","costumesDESCR","resetAllDESCR","screenFolderDESCR","motionBlurDESCR","difficultyDESCR","pleinEcranDESCR","gardienDispoDESCR","meduseDispoDESCR","configImpossible","commandesintro","comAssembleImpoReduite","tutoStart","tutoIntroduction0","tutoIntroduction1","tutoIntroduction2","tutoIntroduction3","tutoOldCommandes0","tutoOldCommandes1","tutoOldCommandes2","tutoOldCommandes3","tutoOldCommandesName","tutoVmapName","tutoIntroductionName","tutoVmap0","tutoVmap1","tutoVmap2","tutoVmap3","tutoVmap4" };
	/// <summary>
	/// Filled once by the constructor, in enum order. Every lookup indexes this list by the numeric
	/// enum value, so it relies on position and never compares the key stored in a row. The list is
	/// public and mutable, so inserting, removing or reordering entries shifts every later index
	/// and makes lookups return a different sentence than the enum name suggests.
	/// </summary>
	public List<SentencesRow> Rows = new List<SentencesRow>();
	/// <summary>
	/// Row identifiers. Each member has the implicit value its position gives it, starting at 0 and
	/// rising by one. That value is used directly as the index into Rows, which is why member order
	/// must match the order of the Rows.Add calls.
	/// </summary>
	public enum rowIds
	{
		/// <summary>
		/// Value 0, matching the first Rows.Add call in the constructor.
		/// </summary>
		texteIntro,
		texteIntro2,
		texteIntro3,
		texteRoom,
		texteRoom2,
		/// <summary>
		/// Enum.Parse matches names exactly and case-sensitively, so a string lookup for this row
		/// must spell "lyokowandererDESCR" with the suffix in the same case. Here that is value 5.
		/// </summary>
		lyokowandererDESCR,
		doctorwhoDESCR,
		disclaimer,
		legal,
		clickToStart,
		creditsDESCR,
		authorDESCR,
		titreDESCR,
		customgameDESCR,
		quickgameDESCR,
		campaignmodeDESCR,
		/// <summary>
		/// Value 16. The DESCR members run consecutively from here to meduseDispoDESCR at 47, in
		/// the same order as their rows.
		/// </summary>
		aelitaOnLyokoDESCR,
		autoconnexionLyokoDESCR,
		autoconnexionCvDESCR,
		lyokoOnStartupDESCR,
		operatorScDESCR,
		garageSkidOnStartupDESCR,
		skidbladnirOnStartupDESCR,
		initiativeDESCR,
		reactivityDESCR,
		xanaAttackOnStartupDESCR,
		xanaMonsterQuantityDESCR,
		xanaReplikaQuantityDESCR,
		xanaDnaAttacksDESCR,
		xanaEarthAttacksDESCR,
		xanaSectorAttacksDESCR,
		xanaCoreAttacksDESCR,
		xanaSkidbladnirAttacksDESCR,
		xanaScyphozoaUseDESCR,
		xanaGuardianUseDESCR,
		xanaPolymorphUseDESCR,
		xanaKolossusUseDESCR,
		williamXanaDESCR,
		franzHopperAliveDESCR,
		kadicTroubleDESCR,
		costumesDESCR,
		resetAllDESCR,
		screenFolderDESCR,
		motionBlurDESCR,
		difficultyDESCR,
		pleinEcranDESCR,
		gardienDispoDESCR,
		meduseDispoDESCR,
		/// <summary>
		/// Value 48, the first member after the block of DESCR names.
		/// </summary>
		configImpossible,
		commandesintro,
		comAssembleImpoReduite,
		tutoStart,
		/// <summary>
		/// Value 52, not 0. The digit is just part of the name, so rowIds.tutoIntroduction0 reads
		/// Rows[52].
		/// </summary>
		tutoIntroduction0,
		tutoIntroduction1,
		tutoIntroduction2,
		tutoIntroduction3,
		tutoOldCommandes0,
		tutoOldCommandes1,
		tutoOldCommandes2,
		tutoOldCommandes3,
		/// <summary>
		/// tutoOldCommandesName, tutoVmapName and tutoIntroductionName sit between
		/// tutoOldCommandes3 and tutoVmap0 and take values 60, 61 and 62. Their rows are added at
		/// the same spot in the constructor, which keeps the later indices aligned.
		/// </summary>
		tutoOldCommandesName,
		tutoVmapName,
		tutoIntroductionName,
		/// <summary>
		/// Value 63. tutoVmap0 to tutoVmap4 cover 63 to 67, following the three Name members above.
		/// </summary>
		tutoVmap0,
		tutoVmap1,
		tutoVmap2,
		tutoVmap3,
		/// <summary>
		/// Last member, value 67, matching the last Rows.Add call. A new row has to be appended
		/// here, in rowNames and in the constructor at the same position, or every lookup at or
		/// after that point would be off by one.
		/// </summary>
		tutoVmap4,
	}
	/// <summary>
	/// Optional semicolon after the enum declaration; the language allows it and it has no effect.
	/// </summary>
	;
	/// <summary>
	/// Holder for the lazily created singleton. Its static field is initialized only when this
	/// class is first touched, and that happens inside the Instance getter.
	/// </summary>
	private class NestedSentences
	{
		/// <summary>
		/// An explicit static constructor, even an empty one, stops the type from being marked
		/// beforefieldinit. As a result, the field initializer below runs at the first access to
		/// NestedSentences rather than at an earlier moment the runtime might choose.
		/// </summary>
		static NestedSentences() { }
		/// <summary>
		/// The one shared table. The runtime runs a type's initializer once, so every read of
		/// Instance returns this same object. The nested class can call the private constructor
		/// because a nested type has access to the private members of its enclosing type.
		/// </summary>
		internal static readonly Sentences instance = new Sentences();
	}
	/// <summary>
	/// Private by default, so code outside the class cannot create a second table. Builds the full
	/// row set. Each call passes a key equal to an enum member name, followed by the five texts,
	/// all as string literals known at compile time.
	/// </summary>
	Sentences()
	{
		// Index 0 (rowIds.texteIntro). The arguments are positional: the key comes first, then the
		// texts in a column order that, judging by their content, runs English, French, Italian,
		// Spanish, Polish. A row with a column out of place would put text in the wrong language
		// slot.
		Rows.Add( new SentencesRow("texteIntro","Warning: this fan-game is not finished, and is still under massive development. there's new and updated features in every version.","Attention : ce fan-game n'est pas fini et est encore en proie à de nombreuses modifications. De nouvelles choses sont ajoutées à chaque version.","Attenzione: questo fan-game non è finito ed sono previste numerose trasformazioni. Ci sono nuove aggiunte in ogni versione.","Atención: este juego hecho por fans no está terminado y está en desarrollo masivo. Hay varios cambios en cada versión.","Uwaga! Ta tworzona przez fanów gra jest nieukończona i wciąż rozwijana! W każdej kolejnej wersji pojawiają się nowości i aktualizowane są już istniejące elementy.") );
		Rows.Add( new SentencesRow("texteIntro2","Campaign mode is disabled in this version but you can learn how to play with the help section.","Le mode campagne est désactivé dans cette version mais vous pouvez quand même apprendre à jouer avec la rubrique aide.","La modalità campagna è disabilitata in questa versione ma potete comunque imparare con la rubrica aiuto.","El modo campaña está desactivado en esta versión pero puedes aprender a jugar en la sección de ayuda.","Tryb kampanii nie jest dostępny w tej wersji gry, ale możesz nauczyć się grać dzięki sekcji pomocy.") );
		Rows.Add( new SentencesRow("texteIntro3","Thanks for your support and patience.","Merci de votre soutien et de votre patience.","Grazie per il vostro sostegno e la vostra pazienza.","Gracias por tu ayuda y tu paciencia.","Dziękujemy za wasze wsparcie i cierpliwość.") );
		Rows.Add( new SentencesRow("texteRoom","This top-secret room changes in each version of the IFSCL. it contains exclusive graphical elements which will give you a first glance at future IFSCL versions.","Cette salle secrète change à chaque version de l'IFSCL. Elle contient des éléments graphiques qui vous donneront un aperçu des versions futures de l'IFSCL.","Questa stanza top-secret\u00A0cambia per ogni versione dell'IFSCL, contiene elementi grafici esclusivi che ti daranno un'anteprima delle versioni future dell'IFSCL.","Esta habitación ultra secreta cambia en cada versión de IFSCL. Contiene elementos gráficos exclusivos que te darán una idea sobre las futuras versiones de IFSCL.","Ten super-tajny pokój zmienia się w każdej wersji IFSCL. Zawiera ekskluzywne materiały graficzne, które pokazują nowości planowane na przyszłe wersje gry.") );
		Rows.Add( new SentencesRow("texteRoom2","It's your turn now! Guess how each element will be displayed in the next versions.","A votre tour maintenant ! Essayez de deviner comment chaque élément va être intégré dans les prochaines versions.","Ora è il tuo turno! Scopri come ogni elemento verrà visualizzato nelle prossime versioni.","¡Ahora te toca a ti! Adivina cómo se mostrarán estos elementos en las próximas versiones.","Twoja kolej! Zgadnij jak każdy element będzie wyglądać w nastepnej wersji gry!") );
		// The texts keep their embedded "\n" line breaks and "$$" markers exactly as written.
		// Nothing in this class splits, trims or replaces them, so they reach whoever reads the
		// row unchanged.
		Rows.Add( new SentencesRow("lyokowandererDESCR","this 3D game is a simulation of the new vehicle used by your favorite \nlyokowarriors in code lyoko evolution.$$control the megapod and ride \naccross the cortex, compete with your friends in the leaderboard and \nfind hidden places!$$Or simply...wander into the labyrinth.","Ce jeu 3D est une simulation du nouveau vehicule utilisé par vos \nlyokoguerriers favoris dans code lyoko evolution.$$controlez le \nmegapod et traversez le cortex, rivalisez avec les scores de vos amis et découvrez des lieux secrets$$Ou simplement...errez dans le \nlabyrinthe.","Questo gioco 3D è una simulazione del veicolo usato dai tuoi guerrieri \nlyoko preferiti in code lyoko evolution.$$controlla il megapod e guidalo\n attraverso il cortex, completa con i tuoi amici la leaderboard e trova i\n posti nascosti!$$O semplicemente... muoviti nel labirinto.","\nEste juego 3D es una simulación del nuevo vehículo utilizado por tus \nguerreros de Lyoko favoritos en Código Lyoko Evolución.$$conduce el \nmegapod por Cortex, ¡compite contra tus amigos en el ranking y descubre \nlugares secretos!$$O simplemente… recorre el laberinto.","Ta trójwymiarowa gra jest symulacją nowego pojazdu używanego przez \ntwoich ulubionych wojowników Lyoko w Code Lyoko: Evolution. \n$$kontroluj megapoda i podróźuj po powierzchni Kory, rywalizuj z \nprzyjaciółmi w rankingu i odnajduj ukryte miejsca!$$Lub po prostu... \nprzemierzaj labirynt.") );
		Rows.Add( new SentencesRow("doctorwhoDESCR","\n\n\nthis little 2D game is based on the 50th anniversary movie of the Doctor Who series.$$Across multiples scenes, play minigames, qte, puzzles and dialogs sequences with multiple choices.$$It also contains original dialogs and scenes that never happen in the movie.","Ce petit jeu 2D est basé sur le film du 50e anniversaire de la série Doctor Who.$$A travers de nombreuses scenettes, découvez des séquences de dialogues à choix multiples agrémentées de mini jeux, qte et puzzles. $$ Vous pourrez également découvrir des scènes possédant des dialogues originaux et des scènes n'apparaissant pas dans le film.","Questo piccolo gioco 2D è basato sul 50° film anniversario della serie Doctor Who.$$Attraverso diversi scenari, gioca ai minigiochi, qte, puzzles e dialoghi con scelte multiple.$$Contiene anche dialoghi originali e altri che non sono mai successe nel film.","Este pequeño juego en 2D está basado en la película del 50 aniversario de la serie Doctor Who.$$\nViaja por múltiples escenarios, mini juegos, qte, puzles y diálogos con múltiples elecciones.$$\nDescubre escenas y diálogos que nunca aparecieron en la película. ","Ta mała dwuwymiarowa gra jest oparta na filmie z serii Doctor Who \nwyprodukowanego z jej 50. rocznicy.$$Odgrywaj róźne sceny, graj w \nminigry, qte, zagadki i sekwencje dialogów z wieloma wyborami.$$\nZawiera również orygnialne dialogi i sceny które nigdy nie pojawiły się w\n filmie.") );
		Rows.Add( new SentencesRow("disclaimer","This game is under development. Other sectors, carthage, diffvirt, dna, vehicles, monsters, battles, skidbladnir, william and other stuff from the series will come after in future versions.$Thanks for your patience and awesome support.","Ce jeu est en cours de développement. Territoires, carthage, virt diff., adn, vehicules, monstres, combats, skidbladnir, william... et bien d'autres choses arriveront dans des versions futures. $Merci pour votre patience et votre super soutien.","Questo gioco è in via di sviluppo. Altri settori, cartagine, diffvirt., dna\u00A0mostri, battaglie, skidbladnir, william e altre cose dalla serie arriveranno in future versioni.$Grazie per la vostra pazienza e il meraviglioso supporto.","Este juego aún se encuentra en desarrollo. Otros sectores (entre ellos el Sector 5), la virtualización diferida, adn, vehículos, monstruos, el sistema de batalla, el Skidbladnir, William y otros elementos de la serie serán añadidos en futuras versiones.$Gracias por vuestro gran apoyo y paciencia.","Ta gra jest w trakcie tworzenia. Inne sektory, Kartagina, opóźniona wirtualizacja, DNA, pojazdy, potwory, system walki, Skidbladnir, William oraz inne funkcje znane z serialu zostaną dodane w przyszłych wersjach.$ Dzięki za wasze wspaniałe wsparcie i cierpliwość.") );
		Rows.Add( new SentencesRow("legal","This is a fangame made by a fan for the fans, no commercial profit is made.$The rights from the code lyoko brand belongs to their respective owners.","Ce jeu est fait par un fan, pour les fans, aucun profit commercial n'en est fait.$Les droits de la marque Code lyoko appartiennent à leurs propriétaires respectifs.","Questo è un fangame fatto da un fan per i fan, non se ne ricava alcun profitto economico.$I diritti del brand code lyoko appartengono ai loro rispettivi proprietari.","Este juego está hecho por un fan para fans, sin ningún beneficio comercial.$Los derechos de propiedad de Código Lyoko pertenecen a sus respectivos dueños.","Ta gra jest tworzona przez fanów dla fanów, jej tworzenie nie przynosi mi żadnych zysków.$Wszelkie prawa do marki Code Lyoko należą do ich akutalnych posiadaczy.") );
		// Index 9, the example traced in rowNames. A short prompt with the same five-column layout
		// as the long descriptions.
		Rows.Add( new SentencesRow("clickToStart","Click on the screen to start","Cliquez sur l'écran pour commencer","Clicca sullo schermo per iniziare","Haz clic en la pantalla para empezar","Kliknij w ekran aby rozpocząć") );
		Rows.Add( new SentencesRow("creditsDESCR","Display the game's credits","Afficher les crédits du jeu","Visualizza i crediti del gioco","Ver los créditos del juego","Wyświetl twórców gry") );
		Rows.Add( new SentencesRow("authorDESCR","Open the official website of Beltator","Ouvre le site officiel d'Beltator","Apri il sito ufficiale di Beltator","Abrir la página oficial de Beltator","Otwórz oficjalną stronę internetową Beltator'ego") );
		Rows.Add( new SentencesRow("titreDESCR","Open the social page of the game","Ouvre la page sociale du jeu","Apri la pagina social del gioco","Abrir la red social del juego","Otwórz stronę społeczności gry") );
		Rows.Add( new SentencesRow("customgameDESCR","You decide of all the parameters of the game, and make your own objectives. All programs available. No game over due to Lyokowarrior loss","Vous décidez de tous les paramètres de jeu et faites vos propres objectifs. Accès à tous les programmes. La perte d'un LyokoGuerrier n'entrainera pas de Game Over","Decidi tu tutti i parametri del gioco e crei i tuoi obiettivi. Tutti i programmi sono disponibili.\u00A0La perdita di un Guerriero Lyoko non significherà\u00A0game over.","Tú decides todos los parámetros del juego y te creas tus objetivos. Todos los programas están disponibles. El juego no acaba por perder a los Guerreros Lyoko.","Ty decydujesz o wszystkich parametrach gry i stawiasz sobie własne cele. Wszystkie programy są dostępne. Nawet utrata wojownika Lyoko nie kończy gry.") );
		Rows.Add( new SentencesRow("quickgameDESCR","Play a game directly with common parameters. All programs available. No game over due to Lyokowarrior loss","Jouez directement avec des paramètres de jeu classiques. Accès à tous les programmes. La perte d'un LyokoGuerrier n'entrainera pas de Game Over","Gioca direttamente senza i parametri di gioco classici. Accedi a tutti i programmi. La perdita di un guerriero Lyoko non significa Game Over.","Juega una partida directamente con los parámetros más comunes. Todos los programas están disponibles. El juego no acaba por perder a los Guerreros Lyoko","Zagraj z domyślnymi parametrami rozgrywki. Wszystkie programy są dostępne. Utrata wojownika Lyoko nie kończy gry.") );
		Rows.Add( new SentencesRow("campaignmodeDESCR","This mode allows you to discover every functions of the interface. You will be guided by Jeremy´s journal in missions based on the scenarios from the original series.","Découvrez toutes les fonctionnalités et subtilités de l'IFSCL en étant guidé par le journal de Jérémie à travers des missions inspirées des épisodes du dessin animé.","Questa funzione ti permette di scoprire tutte\u00A0le funzioni dell'interfaccia. Sarai guidato dal diario di Jeremy in missioni basate su scenari tratti dalla serie originale.","Este modo te permite escubrir todas las funciones de la interfaz. Serás guiado por el diario de Jeremy en las misiones basadas en los episodios de la serie.","Ten tryb pozwala odkryć każdą funkcję interfejsu. Będziesz prowadzony przez dziennik Jeremiego w misjach opartych na scenariuszach z odcinków serialu.") );
		Rows.Add( new SentencesRow("aelitaOnLyokoDESCR","If enabled, Aelita won't have her dna sequences (will need earth code) and will be on Lyoko on game start","si activée, Aelita n'aura pas ses séquences ADN (aura besoin du code terre) et commençera sur Lyoko au démarrage de la partie","Se attivato, Aelita non avrà il suo codice DNA (avrà bisogno del codice terra) e sarà a Lyoko a inizio gioco","Si está activado, Aelita no tendrá sus secuencias de adn (necesitará el Código Tierra) y estará en Lyoko al comenzar la partida.","Jeśli włączone, Aelita nie będzie miała swoich sekwencji DNA (będzie potrzebowała kodu ziemia) i będzie w Lyoko od początku rozgrywki.") );
		Rows.Add( new SentencesRow("autoconnexionLyokoDESCR","If enabled, Lyoko connection is enabled on game start","si activée, la connexion à Lyoko est établie au démarrage de la partie","Se attivato, la connessione a Lyoko è avviata all'avvio del gioco","Si está activado, la conexión con Lyoko se inicia al comienzo de la partida.","Jeśli włączone, połączenie z Lyoko zostanie automatyczie nawiązane na początku rozgrywki") );
		Rows.Add( new SentencesRow("autoconnexionCvDESCR","If enabled, Carthage connection is enabled on game start. Need Lyoko auto connexion activated","si activée, la connexion à Carthage est établie au démarrage de la partie. Nécessite la connexion à Lyoko auto","Se attivata, la connessione a Cartagine è avviata all'avvio del gioco. Necessita dell'auto-connessione a Lyoko attiva","Si está activado, la conexión con el Sector 5 se inicia al comienzo de la partida. Se necesita conexión automática con Lyoko.","Jeśli włączone, połączenie z kartaginą zostanie automatyczie nawiązane na początku rozgrywki. Wymagana opcja automatycznego łączenia z Lyoko") );
		Rows.Add( new SentencesRow("lyokoOnStartupDESCR","If enabled, the virtual world of Lyoko is created on game start","si activée, le monde virtuel de Lyoko est déjà créé au démarrage de la partie","Se attivato, il mondo virtuale di Lyoko è creato all'avvio del gioco","Si está activado, el mundo virtual de Lyoko se creará al comenzar la partida.","Jeśli włączone, wirtualny świat Lyoko jest tworzony na początku rozgrywki") );
		// Index 20. The rows are plain strings with no format placeholders, so none of them
		// carries a value filled in at run time.
		Rows.Add( new SentencesRow("operatorScDESCR","Choice of the Lyokowarrior that you will embody as the operator of the supercomputer. You won't be able to send it on Lyoko","Choix du Lyokoguerrier que vous allez incarner en tant qu'opérateur du supercalculateur. Ne pourra pas être envoyé sur Lyoko","Scegli il guerriero lyoko che interpreterai come operatore del supercomputer. Non potrai mandarlo a Lyoko","Escoge el Guerrero Lyoko que encarnarás para controlar el superordenador. No podrás enviar a este guerrero a Lyoko.","Wybór Wojownika Lyoko który wcieli się w rolę operatora superkomputera. Nie będziesz mógł go wysłać do Lyoko.") );
		Rows.Add( new SentencesRow("garageSkidOnStartupDESCR","If enabled, the garageskid is created on game start","si activée, le garage skid est déjà créé au démarrage de la partie","Se attivato, il garage della skid è creato all'avvio del gioco","Si está activado, el hangar del skid se creará al comenzar la partida.","Jeśli włączone, garaż skida jest tworzony na początku rozgrywki") );
		Rows.Add( new SentencesRow("skidbladnirOnStartupDESCR","If enabled, the skidbladnir is created on game start (need garageskid on startup enabled)","si activée, le skidbladnir est déjà créé au démarrage de la partie (nécessite le garage skid au démarrage)","Se attivato, la skidblandnir è creata all'avvio del gioco (necessita dell'avvio del garage della skid abilitato)","Si está activado, el Skidbladnir se creará al comenzar la partida. Se necesita creación automática del hangar del skid.","Jeśli włączone, Skidbladnir jest tworzony na początku rozgrywki (wymagane jest utworzenie garażu skida na początku rozgrywki)") );
		Rows.Add( new SentencesRow("initiativeDESCR","Xana's speed to take initiatives (attacks, tactics change..)","Rapidité de Xana à prendre des initiatives (attaques, changements de tactiques...)","Velocità di Xana nel prendere iniziative (attacchi, cambi di tattica…)","La velocidad de Xana para tomar iniciativas (ataques, cambio de tácticas...)","Prędkość podejmowania przez Xanę inicjatyw (ataków, zmian taktyki...)") );
		Rows.Add( new SentencesRow("reactivityDESCR","Xana's speed to react to your action","Rapidité de Xana à réagir à vos actions ","Velocità di Xana nel reagire alla tua azione","La velocidad de Xana para reaccionar a tus iniciativas.","Prędkość reakcji Xany na twoje akcje") );
		Rows.Add( new SentencesRow("xanaAttackOnStartupDESCR","If enabled, Xana will attack on game start","si activée, Xana attaque au démarrage de la partie","Se attivato, Xana attaccherà all'avvio del gioco.","Si está activado, Xana atacará al iniciar el juego.","Jeśli włączone, Xana zaatakuje na początku rozgrywki") );
		Rows.Add( new SentencesRow("xanaMonsterQuantityDESCR","Max number of monsters that Xana can materialize in the same time on a sector","Nombre maximum de monstres que Xana peut materialiser à la fois sur un territoire","Numero massimo di mostri che Xana può materializzare nello stesso settore","Número máx. de monstruos que Xana puede materializar en un sector a la vez.","Maxymalna liczba potworów które Xana może zmaterializować w danym czasie w sektorze") );
		Rows.Add( new SentencesRow("xanaReplikaQuantityDESCR","Max number of replikas that Xana can have created on game start","Nombre maximum de réplikas que Xana peut avoir créer au démarrage de la partie","Numero massimo di replike che Xana ha creato all'avvio del gioco","Número máx. de réplicas que Xana puede tener creadas al comenzar la partida.","Maksymalna liczba replik które Xana może stworzyć na początku rozgrywki") );
		Rows.Add( new SentencesRow("xanaDnaAttacksDESCR","Chances to try to activate a tower to alter Lyokowarrior's DNA","Chances pour tenter d'activer une tour pour provoquer des altérations adn aux Lyokoguerriers","Possibilità di attivare una torre per alterare il DNA di un guerriero lyoko","Posibilidades de intentar activar una torre para alterar el ADN de los Guerreros Lyoko.","Szanse na próbę aktywowania wieży w celu modyfikacji DNA wojowników Lyoko") );
		Rows.Add( new SentencesRow("xanaEarthAttacksDESCR","Chances to try to activate a tower to do attacks on earth","Chances pour tenter d'activer une tour pour faire des attaques sur terre","Possibilità di attivare una torre per attaccare sulla terra","Posibilidades de intentar activar una torre para hacer ataques en la tierra.","Szanse na próbę aktywowania wieży aby dokonać ataków na ziemię") );
		Rows.Add( new SentencesRow("xanaSectorAttacksDESCR","Chances to try to destroy surface sectors of Lyoko (warning: task easier if william xanatified on startup)","Chances pour tenter de détruire les territoires de Lyoko","Possibilità di distruggere la superfice di un settore di Lyoko (attenzione: compito più facile se william è xanificato all'avvio)","Posibilidades de intentar destruir los sectores de Lyoko. (advertencia: tarea más fácil si william está xanificado al comenzar)","Szanse na próbę zniszczenia powierzchni sektorów Lyoko (uwaga: zadanie łatwiejsze jeśli William jest na starcie sxanafikowany)") );
		Rows.Add( new SentencesRow("xanaCoreAttacksDESCR","Chances to try to attack the heart of Lyoko","Chances pour tenter d'attaquer le coeur de Lyoko","Possibilità di attaccare il cuore di Lyoko","Posibilidades de intentar atacar el núcleo de Lyoko.","Szanse na próbę ataku na serce Lyoko") );
		Rows.Add( new SentencesRow("xanaSkidbladnirAttacksDESCR","Chances to try to attack the skidbladnir (already finished) in the garage skid","Chances pour tenter d'attaquer le skidbladnir (déjà construit) dans le garageskid","Possibilità di attaccare la skidblandnir (già completata) nel garage della skid","Posibilidades de intentar atacar el Skidbladnir (ya acabado) en el hangar.","Szanse na próbę ataku na Skidbladnira (już ukończonego) w garażu skida") );
		Rows.Add( new SentencesRow("xanaScyphozoaUseDESCR","Chances to use the Scyphozoa (xanatifie a Lyokowarrior, steal DNA sequences, drain Skidbladnir energy...)","Chances pour utiliser la méduse (xanatifie un lyokoguerrier, vole ses séquences ADN, draine l'énergie du Skidbladnir...)","Possibilità di usare lo Scyphozoa (xanificare un Guerriero Lyoko e renderlo non localizzabile)","Posibilidades de usar la Scyphozoa. (xanificar un Guerrero Lyoko, robar secuencias de ADN, consumir la energía del Skidbladnir...)","Szanse na użycie Scyfozoy (xanafikowanie wojownika Lyoko, kradzież sekwencji DNA, kradzież energii Skidbladnira...)") );
		Rows.Add( new SentencesRow("xanaGuardianUseDESCR","Chances to use the Guardian (paralyze a Lyokowarrior and make it unlocalizable)","Chances pour utiliser le Gardien (paralyse un lyokoguerrier et le rend inlocalisable)","Possibilità di usare il Guardiano (paralizzare un Guerriero Lyoko e renderlo non localizzabile)","Posibilidades de usar un Guardián. (paralizar un Guerrero Lyoko y hacerlo inlocalizable)","Szanse na użycie Strażnika (paraliż wojownika Lyoko i brak możliwości jego zlokalizowania)") );
		Rows.Add( new SentencesRow("xanaPolymorphUseDESCR","Chances to use the Polymorphic Clone (fight lyokowarriors and morph into dark ones)","Chances pour utiliser le Clone Polymorphe (combat les lyokoguerriers et se métamorphose en sombre lyokoguerrier)","Possibilità di usare un Clone Polimorfo (combatte i guerrieri lyoko e trasforma in oscuri alcuni)","Posibilidades de usar un clon polimórfico. (lucha contra los Guerreros Lyoko y muta a sus versiones oscuras)","Szanse na użycie polimorficznego klona (walczy z wojownikami Lyoko i przemienia się w mroczną formę)") );
		Rows.Add( new SentencesRow("xanaKolossusUseDESCR","Chances to use the Kolossus (fight lyokowarriors and attack the skidbladnir, only on Replikas)","Chances pour utiliser le Kolosse (combat les lyokoguerriers et attaque le skidbladnir, uniquement sur les Replikas)","Possibilità di usare il Kolossus (combatte i guerrieri lyoko e attacca la skidblandnir, solo sulle Replike)","Posibilidades de usar el Koloso. (lucha contra los Guerreros Lyoko y ataca al Skidbladnir, sólamente en Réplicas)","Szanse na użycie Kolosa (walczy z wojownikami Lyoko i atakuje Skidbladnira, tylko w replikach)") );
		Rows.Add( new SentencesRow("williamXanaDESCR","If enabled, William will be on Xana's side on game start","si activée, William sera du côté de Xana au démarrage de la partie","Se attivato, William sarà dal lato di Xana all'avvio del gioco","Si está activado, William estará del lado de Xana al comenzar la partida.","Jeśli włączone, William będzie po stronie Xany od początku rozgrywki") );
		Rows.Add( new SentencesRow("franzHopperAliveDESCR","If enabled, Franz Hopper will be findable and be able to save aelita from the digital sea if she falls in it","si activée, Franz Hopper sera trouvable et pourra également sauver Aelita de la mer numérique si elle y chute","Se attivato, Franz Hopper sarà trovabile e in grado di salvare aelita dal mare digitale se cade in esso","Si está activado, Franz Hopper será localizable y podrá salvar a Aelita del mar digital si esta cae en él.","Jeśli włączone, będzie można odnaleźć Franza Hoppera i będzie on mógł uratować Aelitę od upadku do cyfrowego morza") );
		Rows.Add( new SentencesRow("kadicTroubleDESCR","If enabled, any Lyokowarrior might be blocked at Kadic school and will need to be releasable with the phone","si activée, tout Lyokoguerrier pourra être bloqué à Kadic et n'en sera délivrable que grâce à un bon coup de fil","Se attivato, qualsiasi Guerriero Lyoko potrebbe essere bloccato alla scuola Kadic e sarà necessario liberarlo con il telefono","Si está activado, cualquier Guerrero Lyoko puede ser castigado en Kadic y necesitará ser liberado con el teléfono.","Jeśli włączone, każdy z wojowników Lyoko będzie mógł być zablokowany w Kadic i będzie potrzebował uwolnienia poprzez telefon") );
		// Index 40. The order of Rows.Add calls, not the text, decides which enum value returns
		// this row, so moving this line alone would make rowIds.costumesDESCR return a neighbour's
		// text.
		Rows.Add( new SentencesRow("costumesDESCR","Choice between Lyokowarrior's costumes, does not affect their characteristics","Choix des costumes des Lyokoguerriers, n'impacte pas les caractéristiques de ces derniers","Scegli tra i vestiti dei guerrieri Lyoko, non cambia le loro caratteristiche","Cambia los trajes de los guerreros de Lyoko pero sin afectar a sus características","Wybór strojów wojownków Lyoko, nie ma wpływu na ich charakter") );
		Rows.Add( new SentencesRow("resetAllDESCR","Reset all saved parameters and option of the game, including quick game settings","Remet à zéro tout les paramètres et options sauvegardées, y compris les réglages de partie rapide","Resetta tutti i parametri salvati e le opzioni del gioco, comprese le opzioni di avvio rapido","Restablece todos los ajustes guardados y opciones del juego, incluyendo la configuración de juego rápido.","Zresetuj wszystkie zapisane parametry i opcje w grze, włączając w to ustawienia szybkiej gry") );
		Rows.Add( new SentencesRow("screenFolderDESCR","Opens the folder of screenshots made during the course of a game. note : on Mac OSX, open the folder manually in /Users/yourname/CodeLyokoGames/...","Ouvre le dossier de captures d'écran (screenshots) faites durant le jeu. note : sur Mac OSX, ouvrez le dossier manuellement dans /Utilisateurs/votrenom/CodeLyokoGames/...","Apri la cartella delle catture di schermata fatte durante il gioco. nota: con Mac OSX,\u00A0aprire la cartella manualmente in\u00A0/Users/yourname/CodeLyokoGames/...","Abre la carpeta de capturas de pantalla (screenshots) hechas durante el juego. Nota: usuarios de Mac OSX, abrid la carpeta manualmente en /Users/tuusuario/CodeLyokoGames/...","Otwiera folder ze screenshotami zrobionymi podczas gry, notka: na Mac OS X, otwórz folder ręcznie w tej lokalizacji /Użytkownicy/twojanazwa/CodeLyokoGames/...") );
		Rows.Add( new SentencesRow("motionBlurDESCR","Enable motion blur for virtual map - WARNING : Crash may occur on some graphic cards","Activer flou de mouvement pour la carte virtuelle - ATTENTION : Crash sur certaines cartes graphiques","Abilita il motion blur per la mappa virtuale - ATTENZIONE : Potrebbero avvenire crash della scheda video","Activa el desenfoque al mover el mapa virtual - ATENCIÓN: Algunas tarjetas gráficas no lo admiten y el juego se cerrará.","Włącz rozmycie ruchu dla mapy wirtualnej - UWAGA: niektóre karty graficzne nie wspierają tej opcji co może powodować crash gry") );
		Rows.Add( new SentencesRow("difficultyDESCR","The difficulty changes every countdown of the game, and the number and type of monsters that Xana sends","La difficulté influe sur tous les comptes à rebours du jeu, ainsi que sur les types et le nombre de monstres que Xana envoie.","La difficoltà, il numero ed il tipo di mostri che Xana manda cambiano ad ogni countdown del gioco","La dificultad cambia todas las cuentas atrás del juego y la cantidad y el tipo de monstruos que XANA envía.","Poziom trudności wpływa na limity czasu oraz liczbę i rodzaj potworów wysyłanych przez Xanę") );
		Rows.Add( new SentencesRow("pleinEcranDESCR","Choice between windowed and fullscreen mode","Choix entre le mode fenêtré et le mode plein écran","Scegli tra modalità finestra e schermo intero","Escoge el modo ventana o el modo pantalla completa","Wybierz pomiędzy trybem okienkowym, a pełnoekranowym") );
		Rows.Add( new SentencesRow("gardienDispoDESCR","If enabled, xana can use the guardian to paralyze a Lyokowarrior and make it unlocalizable","si activée, Xana peut utiliser le gardien, pouvant paralyser un Lyokoguerrier et le rendre inlocalisable","Se attivato, xana può usare il guardiano per paralizzare un guerriero Lyoko","Si está activado, XANA puede enviar el guardián a Lyoko para paralizar a los guerreros Lyoko y hacerlos ilocalizables.","Jeśli włączone, Xana będzie mógł użyć strażnika i unieruchomić wojownika Lyoko") );
		Rows.Add( new SentencesRow("meduseDispoDESCR","If enabled, xana can use the scyphozoa to take control over a Lyokowarrior, steal its DNA sequences, or drain Skidbladnir energy","si activée, Xana peut utiliser la méduse, pouvant prendre le contrôle d'un Lyokoguerrier, voler ses séquences ADN, ou draîner l'énergie du Skidbladnir","Se attivato, xana può usare lo scyphozoa per prendere il controllo di un guerriero Lyoko, rubare il suo DNA o svuotare l'energia della Skidblandnir","Si está activado, XANA puede enviar la scyphozoa a Lyoko para controlar a los guerreros Lyoko, robarles su ADN o disminuir la energía del Skidbladnir.","Jeśli włączone, Xana będzie mógł użyć scyfozoy żeby przejąć kontrolę nad Wojownikiem Lyoko, ukraść sekwencje DNA lub wyczerpać energię Skidbladnira") );
		// Index 48 (rowIds.configImpossible), the first row after the run of option descriptions.
		// It holds a status message rather than a description.
		Rows.Add( new SentencesRow("configImpossible","Terminal configuration unavailable: a procedure is already launched","Configuration du terminal indisponible : une procédure est déjà en cours","Configurazione della console impossibile, una procedura è già avviata","Configuración de la terminal no disponible: ya se ha inciado un proceso.","Nie można zmienić konfiguracji terminala: procedura została już rozpoczęta.") );
		Rows.Add( new SentencesRow("commandesintro","Enter the commands in this window.","Entrez les commandes dans cette fenêtre.","Inserisci i comandi qui per accedere rapidamente ai differenti comandi e alle procedure dell'interfaccia","Introduce los comandos en esta ventana","Wprowadzaj komendy w tym oknie") );
		Rows.Add( new SentencesRow("comAssembleImpoReduite","Com cards attachement unavailable : some cards are reduced","Accrochage indisponible: certaines cartes sont réduites","Fissaggio delle Com card non disponibile: alcune card sono ridotte","Bloqueo de tarjetas com no disponible: se han reducido algunas tarjetas","Nie można złączyć kart komunikatora: niektóre karty są zminimalizowane") );
		// Index 51. Besides "$$", a single "$" appears inside the texts. Both are stored as-is,
		// like the other markers.
		Rows.Add( new SentencesRow("tutoStart","interactive journal of jeremy belpois,$do you need help?","journal interactif de jérémie belpois,$as-tu besoin d'aide ?","diario interattivo di jeremy belpois,$hai bisogno d'aiuto?","Diario interactivo de Jeremy Belpois,$¿necesitas ayuda?","Interaktywny dziennik Jeremiego Belpois.$Potrzebujesz pomocy?") );
		// Index 52. GetRow(rowIds.tutoIntroduction0) and GetRow("tutoIntroduction0") both land
		// here through that number.
		Rows.Add( new SentencesRow("tutoIntroduction0","you can interact with the interface by entering commands in the terminal","tu peux agir sur l'interface en entrant des commandes dans le terminal","puoi interagire con l'interfaccia inserendo i comandi nel terminale","Puedes interactuar con la interfaz introduciendo comandos en el terminal.","Możesz sterować interfejsem wprowadzając komendy do terminala") );
		// The Italian column uses \", the C# escape for a double quote, where the other columns
		// use single quotes. The stored text therefore contains a plain double-quote character.
		Rows.Add( new SentencesRow("tutoIntroduction1","type 'help' if you need info and commands names","entre 'aide' si tu as besoin d'infos ou des noms des commandes","digita \"aiuto\" se hai bisogno di informazioni e nomi di comandi","Escribe 'ayuda' si necesitas información y nombres de comandos.","Wpisz 'pomoc' jeśli będziesz potrzebował informacji lub nazw komend") );
		Rows.Add( new SentencesRow("tutoIntroduction2","you can close this window, it will re-opens for some programs","tu peux fermer cette fenêtre, elle se réouvrira pour certains programmes","puoi chiudere questa finestra, si riaprirà con alcuni programmi","Puedes cerrar esta ventana, se abrirá de nuevo para algunos programas.","Możesz zamknąć to okno, kiedy będzie porzebne otworzy się ponownie") );
		Rows.Add( new SentencesRow("tutoIntroduction3","you can re-open this window with the command 'journalj'","tu peux réouvrir cette fenêtre avec la commande 'journalj'","puoi riaprire questa finestra con il comando journalj","Puedes volver a abrir esta ventana con el comando \"journalj\".","możesz otworzyć te okno ponownie za pomocą komendy 'journalj'") );
		// Index 56. The parentheses and command names inside the text are literal characters, not
		// placeholders, since nothing in this class formats these strings.
		Rows.Add( new SentencesRow("tutoOldCommandes0","you might be tempted to use commands like transf(aelita), scann(start)...","tu peux être tenter d'utiliser des commandes comme transf(aelita), scann(start)...","puoi tentare di usare comandi come transf(aelita, scann(start)...","Puede que te tiente usar comandos como transf(aelita), scann(start)...","możesz być przyzwyczajony do komend takich jak transf(aelita), scann(start)...") );
		Rows.Add( new SentencesRow("tutoOldCommandes1","...but these have changed for better consistency and logic","...mais ces dernières ont changer, par soucis de consistence et de logique","... ma questi sono cambiati per una migliore comodità e logica","...pero estos han sido cambiados para más consistencia y lógica.","... zostały one jednak zmienione dla lepszej spójności i logiki") );
		Rows.Add( new SentencesRow("tutoOldCommandes2","trust me, they might suprise you at first, but they're really better","crois-moi, elles peuvent surprendre, mais elles sont plus ergonomiques","fidati, potrebbero sorprendere all'inizio, ma sono molto meglio","Créeme, puede sorprenderle al prinipio, pero son mucho mejores.","zaufaj mi, mogą cię na początku zaskoczyć, ale naprawdę są lepsze") );
		Rows.Add( new SentencesRow("tutoOldCommandes3","type 'help' to find these new commands","entre 'aide' pour trouver ces nouvelles commandes","digita 'aiuto' per trovare questi nuovi comandi","escribe 'ayuda' para encontrarlos.","wpisz 'pomoc' aby odnaleźć nowe komendy") );
		// Index 60. A short label rather than a sentence, still stored with five columns.
		Rows.Add( new SentencesRow("tutoOldCommandesName","old commands","anciennes commandes","vecchi comandi","Comandos Antiguos","stare komendy") );
		Rows.Add( new SentencesRow("tutoVmapName","vmap camera","camera cartevirtuelle","camera mappa virtuale","Cámara mapa virtual","kamera mapy wirtualnej") );
		Rows.Add( new SentencesRow("tutoIntroductionName","introduction","introduction","introduzione","Introducción","wstęp") );
		// Index 63. The tutoVmap rows follow the three Name rows, so they occupy 63 to 67 even
		// though their suffixes run 0 to 4.
		Rows.Add( new SentencesRow("tutoVmap0","use RIGHT CLICK$to rotate the camera","utilise CLIC DROIT$pour tourner la caméra","usa TASTO DESTRO$per ruotare la visuale","Utiliza CLIC DERECHO$para rotar la cámara.","Używaj PRAWEGO KLIKU$aby obracać kamerą") );
		Rows.Add( new SentencesRow("tutoVmap1","use RIGHT CLICK + SHIFT$to move around on the map","utilise CLIC DROIT + SHIFT$pour te déplacer sur la carte","usa TASTO DESTRO + SHIFT$per muoversi sulla mappa","Utiliza CLIC DERECHO + SHIFT$para moverte por el mapa.","Używaj PRAWEGO KLIKU + SHIFT$aby poruszać widokiem mapy") );
		Rows.Add( new SentencesRow("tutoVmap2","use MOUSE CENTER (wheel/touch)$to zoom in/out","utilise SOURIS CENTRE (molette/touch)$pour de/zommer","usa\u00A0MOUSE CENTRALE (rotella/touch)$per zoom in/out","Utiliza BOTÓN CENTRAL (ruleta del ratón o toque en Mac)$para hacer zoom.","Używaj KÓŁKA MYSZKI (lub powierzchni dotykowej)$aby przybliżać i oddalać widok") );
		Rows.Add( new SentencesRow("tutoVmap3","you can change camera sensibility in the option menu (upper left button)","tu peux changer la sensibilité de la caméra dans le menu d'options (bouton haut gauche)","puoi cambiare la sensibilità della visuale nel menu opzioni (bottone in alto a sinistra)","Puedes cambiar la sensibilidad de la cámara en el menú de opciones (botón de arriba a la izquierda)","możesz zmienić czułość kamery w menu opcji (górny lewy przycisk)") );
		// Last row, index 67. After the constructor, Rows.Count is 68, one more than the highest
		// rowIds value.
		Rows.Add( new SentencesRow("tutoVmap4","clic on a tower or a lyokoguide to stick the camera to it","clique sur une tour ou un lyokoguide pour y attacher la caméra","clic su una torre o una guida lyoko per centrare la visuale su di essa","Clica en una torre o una Lyokoguía para fijar la cámara a esta.","Kliknij na wieżę lub Wojownika Lyoko aby zaczepić na nim kamerę") );
	}
	/// <summary>
	/// Shared access point for callers. The first read builds the table, running all the Rows.Add
	/// calls once. Later reads return the same object without rebuilding it.
	/// </summary>
	public static Sentences Instance
	{
		get
		{
			// Reading NestedSentences.instance here is what triggers the holder's type
			// initializer. Before the first call, no table exists and none of the texts are
			// allocated.
			return NestedSentences.instance;
		}
	}
	/// <summary>
	/// Looks up a row by its key text and returns it through the IGoogle2uRow interface;
	/// SentencesRow must implement that interface for the assignment below to compile. The logic is
	/// the same as GetRow(string), only the return type differs.
	/// </summary>
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		// Stays null unless both the parse and the list index succeed, so callers have to check
		// for null.
		IGoogle2uRow row = null;
		// The try wraps both the parse and the index, so an unknown name and an index past the end
		// of Rows finish in the same catch.
		try
		{
			 // Enum.Parse maps the name to its rowIds value, and the cast turns that into a list
			 // index. For example, "legal" parses to value 8, so Rows[8] is returned, while
			 // "Legal" fails because the match is case-sensitive. A numeric string also parses:
			 // "3" returns the texteRoom row, but "99" becomes an undefined value and Rows[99]
			 // then throws ArgumentOutOfRangeException.
			 row = Rows[(int)Enum.Parse( typeof( rowIds ), in_RowString )];
		}
		catch (ArgumentException)
		{
		    // Catching ArgumentException also covers the exceptions derived from it:
		    // ArgumentNullException for a null name and ArgumentOutOfRangeException for an index
		    // such as 99. An empty or unknown name throws ArgumentException itself. In each of
		    // these cases this message is logged with the input text and the method returns null.
		    UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		// Either the row at the parsed index or null. No ArgumentException, or exception derived
		// from it, leaves this method.
		return row;
	}
	/// <summary>
	/// Looks up a row directly by enum value, with no string parsing. The value is the list index,
	/// so rowIds.tutoVmap0 reads Rows[63].
	/// </summary>
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow row = null;
		try
		{
		    // A direct positional index. It finds the intended row only while Rows still holds the
		    // constructor's rows in enum order.
		    row = Rows[(int)in_RowID];
		}
		catch (KeyNotFoundException e)
		{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message );
		}
		return row;
	}
	/// <summary>
	/// Typed variant of GetGenRow(rowIds). It does the same index lookup but returns SentencesRow,
	/// so callers can use the row's own members without a cast.
	/// </summary>
	public SentencesRow GetRow(rowIds in_RowID)
	{
		// Declared as SentencesRow, so the list element is returned as it is stored, with no
		// interface conversion.
		SentencesRow row = null;
		try
		{
		    // The same positional index as GetGenRow(rowIds). For example, rowIds.texteIntro3 has
		    // value 2 and reads the third row added.
		    row = Rows[(int)in_RowID];
		}
		catch (KeyNotFoundException e)
		{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message );
		}
		return row;
	}
	/// <summary>
	/// Typed variant of GetGenRow(string). It parses the key with Enum.Parse and indexes Rows the
	/// same way, but returns SentencesRow.
	/// </summary>
	public SentencesRow GetRow(string in_RowString)
	{
		// Null until the lookup completes, so null is the only failure signal this overload gives.
		SentencesRow row = null;
		try
		{
			 // Enum.Parse also accepts comma-separated names and combines them bitwise, even
			 // though rowIds has no Flags attribute. For example, "texteIntro2,texteIntro3" yields
			 // 1 | 2 = 3 and returns the texteRoom row. Spaces around names are also trimmed, so "
			 // legal " still finds index 8. Pass one exact member name to get the row it names.
			 row = Rows[(int)Enum.Parse( typeof( rowIds ), in_RowString )];
		}
		catch (ArgumentException)
		{
			// The message is logged and the exception is swallowed. row is still null here, so the
			// method returns null and the caller has to handle the missing sentence.
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		// Either the SentencesRow at the parsed index or null after a logged failure.
		return row;
	}
}
}
