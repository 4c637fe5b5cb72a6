/*
 * Holds a fixed table of localized window titles and serves its rows by identifier; each row keeps
 * one string per language column (en, fr, it, es, pl). WindowsNames is a lazily created singleton
 * whose private constructor fills Rows once. A row's position in Rows equals the underlying value
 * of its rowIds member, so lookups by enum value and by parsed name both end in list indexing.
 * Each WindowsNamesRow trims its values when it is built, and returns a column by index or by
 * short language code, falling back to an empty string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{

	//	WindowsNamesRow
	[Serializable]
	public class WindowsNamesRow : IGoogle2uRow
	{
		//	All items are defined as public. ToString prints all of them
		public string _en;
		public string _fr;
		public string _it;
		public string _es;
		public string _pl;
		/// <summary>
		/// Maps each underscore-prefixed field name to the column index that GetStringDataByIndex
		/// uses for it. Its keys keep the underscore, unlike the bare codes that GetStringData
		/// matches.
		/// </summary>
		static Dictionary<string, int> _Google2u_Helper_WindowsNamesRow_ColumnInformation = new Dictionary<string, int>()
		{
			 {"_en", 0}
			 ,{"_fr", 1}
			 ,{"_it", 2}
			 ,{"_es", 3}
			 ,{"_pl", 4}

		};

		//	Constructor takes all column values as parameters
		public WindowsNamesRow(
			string __GOOGLEFU_ID
			,string __en
			,string __fr
			,string __it
			,string __es
			,string __pl
		) {
			// Each language argument must be non-null, since Trim is called on it. Trim strips
			// only leading and trailing whitespace, so interior characters such as the
			// non-breaking space in the Italian "lyoko creation" entry are kept. The first
			// argument is not stored anywhere in the row.
			_en = __en.Trim();
			_fr = __fr.Trim();
			_it = __it.Trim();
			_es = __es.Trim();
			_pl = __pl.Trim();
		}
		
		// Get the number of columns for this row.
		public int Length
		{
			get
			{
				// Matches the five cases, 0 through 4, handled by GetStringDataByIndex, so loops
				// from 0 to Length - 1 reach every language.
				return 5;
			}
		}

		/// Return the column values formatted as a string. 
		public string this[int i] {
			get {
            	// Delegates to GetStringDataByIndex, so row[1] on the "help" row gives "aide", and
            	// an index outside 0..4 gives an empty string rather than throwing.
            	return GetStringDataByIndex (i);
			}
		}

		/// Return the column values formatted as a string using the index of the column as input
		public string GetStringDataByIndex(int index)
		{
			// Starts as the empty string, so any index without a matching case returns "" instead
			// of null.
			string _Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return = string.Empty;
			switch (index) {
			case 0: 	_Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return= _en.ToString(); break;
			case 1: 	_Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return= _fr.ToString(); break;
			case 2: 	_Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return= _it.ToString(); break;
			case 3: 	_Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return= _es.ToString(); break;
			case 4: 	_Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return= _pl.ToString(); break;
			}
			return _Google2u_Helper_WindowsNamesRow_ColumnWithIndex_Return;
		}
		/// Return the column values formatted as a string using the name of the column as input
		public string GetStringData(string colID)
		{
			string _Google2u_Helper_WindowsNamesRow_ColumnWithName_Return = string.Empty;
			// Matches exact, case-sensitive codes without the leading underscore: "fr" finds _fr,
			// while "FR", "_fr" or null match no case and return the empty string.
			switch (colID) {
			case "en": 	_Google2u_Helper_WindowsNamesRow_ColumnWithName_Return= _en.ToString(); break;
			case "fr": 	_Google2u_Helper_WindowsNamesRow_ColumnWithName_Return= _fr.ToString(); break;
			case "it": 	_Google2u_Helper_WindowsNamesRow_ColumnWithName_Return= _it.ToString(); break;
			case "es": 	_Google2u_Helper_WindowsNamesRow_ColumnWithName_Return= _es.ToString(); break;
			case "pl": 	_Google2u_Helper_WindowsNamesRow_ColumnWithName_Return= _pl.ToString(); break;
			}
			return _Google2u_Helper_WindowsNamesRow_ColumnWithName_Return;
		}

		//	Prints all values.
		public override string ToString() {

			string _Google2u_Helper_WindowsNamesRow_ConcatenatedString = string.Empty;
			// Builds text such as "{en : help} {fr : aide} {it : aiuto} {es : ayuda} {pl : pomoc}
			// ", one brace group per column in column order, ending with a trailing space.
			_Google2u_Helper_WindowsNamesRow_ConcatenatedString += "{en : " + _en.ToString() + "} ";
			_Google2u_Helper_WindowsNamesRow_ConcatenatedString += "{fr : " + _fr.ToString() + "} ";
			_Google2u_Helper_WindowsNamesRow_ConcatenatedString += "{it : " + _it.ToString() + "} ";
			_Google2u_Helper_WindowsNamesRow_ConcatenatedString += "{es : " + _es.ToString() + "} ";
			_Google2u_Helper_WindowsNamesRow_ConcatenatedString += "{pl : " + _pl.ToString() + "} ";

			return _Google2u_Helper_WindowsNamesRow_ConcatenatedString;
			
			
		}
	}

	//	WindowsNames
	public sealed class WindowsNames : IGoogle2uDB
	{
		/// <summary>
		/// Each member's underlying value, from 0 upward, is used directly as an index into Rows.
		/// Adding, removing or reordering a member therefore needs the same change to the Add calls
		/// in the constructor and to rowNames.
		/// </summary>
		public enum rowIds {
			 anomaly
			 ,firewall
			 ,scancard
			 ,chronovirt
			 ,devirt
			 ,cam
			 ,virtualmap
			 ,citymap
			 ,elementzoom
			 ,carthagedata
			 ,climsc
			 ,cloneae
			 ,com
			 ,combat
			 ,console
			 ,virtualheart
			 ,lyokoconnect
			 ,consolecode
			 ,lyokocreate
			 ,cryptosmasher
			 ,debug
			 ,statsenergy
			 ,transfenergy
			 ,flazer
			 ,dnalg
			 ,help
			 ,encryptaudio
			 ,hopperstatus
			 ,inhibitors
			 ,journaldecrypt
			 ,journalhopper
			 ,journaljeremie
			 ,kadikeon
			 ,cdplayer
			 ,immusroom
			 ,legend
			 ,mataelita
			 ,reseauelec
			 ,marabounta
			 ,memoirelg
			 ,elevatorlock
			 ,overbike
			 ,overboard
			 ,overwing
			 ,rvlp
			 ,reboot
			 ,kiwi
			 ,scannerindiv
			 ,scanners
			 ,satcontrol
			 ,satplanif
			 ,satweb
			 ,superscan
			 ,telephone
			 ,transition
			 , transporter, skidarrimage
			 , skidgarage, skidmater
			 , skidcontrol, skidregen
			 , skidnav, xanac
			 , xanat
		}
		/// <summary>
		/// Lists the rowIds member names as strings in the same order, so rowNames[i] names the row
		/// at Rows[i].
		/// </summary>
		public string[] rowNames = new string[] {"anomaly","firewall","scancard","chronovirt","devirt","cam","virtualmap","citymap","elementzoom","carthagedata","climsc","cloneae","com","combat","console","virtualheart","lyokoconnect","consolecode","lyokocreate","cryptosmasher","debug","statsenergy","transfenergy","flazer","dnalg","help","encryptaudio","hopperstatus","inhibitors","journaldecrypt","journalhopper","journaljeremie","kadikeon","cdplayer","immusroom","legend","mataelita","reseauelec","marabounta","memoirelg","elevatorlock","overbike","overboard","overwing","rvlp","reboot","kiwi","scannerindiv","scanners","satcontrol","satplanif","satweb","superscan","telephone","transition", "transporter", "skidarrimage", "skidgarage", "skidmater", "skidcontrol", "skidregen", "skidnav", "xanac", "xanat"};
		/// <summary>
		/// Filled only by the private constructor, in rowIds order; a lookup's index is valid only
		/// while this order is kept.
		/// </summary>
		public List<WindowsNamesRow> Rows = new List<WindowsNamesRow>();
		/// <summary>
		/// Runs once, from the nested holder's static constructor. Each Add places its row at the
		/// next index: "anomaly" lands at 0, which is rowIds.anomaly, and "firewall" at 1.
		/// </summary>
		private WindowsNames()
		{
			// The first argument repeats the rowIds name for readability only, since the row
			// constructor discards it. The position of this call is what ties the row to its
			// identifier.
			Rows.Add(new WindowsNamesRow("anomaly","anomaly","anomalie","anomalia","anomalía","anomalia"));

			Rows.Add(new WindowsNamesRow("firewall","firewall","pare-feu","firewall","cortafuegos","firewall"));

			Rows.Add(new WindowsNamesRow("scancard","scan card","carte scan","scanner card","tarjeta escaneo","karta skanu"));

			Rows.Add(new WindowsNamesRow("chronovirt","deferred virt","virt différée","virt. differita","virt. retardada","opóźniona wirtualizacja"));

			Rows.Add(new WindowsNamesRow("devirt","devirt","devirt","devirt","devirt","devirt"));

			Rows.Add(new WindowsNamesRow("cam","factory cams","caméras usine","videocamere fabbrica","cámaras fábrica","monitoring"));

			Rows.Add(new WindowsNamesRow("virtualmap","virtual map","carte virtuelle","mappa virtuale","holomapa","mapa lyoko"));

			Rows.Add(new WindowsNamesRow("citymap","city map","carte ville","mappa città","mapa ciudad","plan miasta"));

			Rows.Add(new WindowsNamesRow("elementzoom","element zoom","zoom élément","zoom elemento","ampliar elemento","powiększenie elementu"));

			Rows.Add(new WindowsNamesRow("carthagedata","carthage data","données carthage","dati di cartagine","datos del sector 5","dane z kartaginy"));

			Rows.Add(new WindowsNamesRow("climsc","s.c. cooldown","refroidissement s.c.","sys. raffreddamento","refrigeración sup. ord.","chłodzenie s.k."));

			Rows.Add(new WindowsNamesRow("cloneae","aelita clone","clone aelita","clone aelita","clon de aelita","klon aelity"));

			Rows.Add(new WindowsNamesRow("com","com.","com.","com.","com.","kom."));

			Rows.Add(new WindowsNamesRow("combat","battle","combat","battaglia","combate","walka"));

			Rows.Add(new WindowsNamesRow("console","terminal","terminal","terminal","terminal","terminal"));

			Rows.Add(new WindowsNamesRow("virtualheart","virtual heart","coeur virtuel","cuore virtuale","núcleo de lyoko","serce Lyoko"));

			Rows.Add(new WindowsNamesRow("lyokoconnect","lyoko connection","connexion à lyoko","connessione lyoko","conexión lyoko","połączenie z Lyoko"));

			Rows.Add(new WindowsNamesRow("consolecode","code","code","code","code","code"));

			// The Italian value holds an escaped non-breaking space between its two words.
			Rows.Add(new WindowsNamesRow("lyokocreate","lyoko creation","création de lyoko","creazione\u00A0lyoko","creación de lyoko","tworzenie Lyoko"));

			Rows.Add(new WindowsNamesRow("cryptosmasher","cryptosmasher","cryptosmasher","cryptosmasher","cryptosmasher","cryptosmasher"));

			Rows.Add(new WindowsNamesRow("debug","debug","debug","debug","debug","debug"));

			Rows.Add(new WindowsNamesRow("statsenergy","energy stats","stats energie","statistiche energia","energía","status energetyczny"));

			Rows.Add(new WindowsNamesRow("transfenergy","energy transfer","transfert énergie","trasferimento energia","transferir energía","transfer energii"));

			Rows.Add(new WindowsNamesRow("flazer","odd's lazer arrows","flèches laser odd","frecce laser odd","flechas láser","laserowe strzały"));

			Rows.Add(new WindowsNamesRow("dnalg","Lyokowarrior dna","adn lyokoguerrier","dna guerriero lyoko","adn de guerrero lyoko","dna Wojownika Lyoko"));

			Rows.Add(new WindowsNamesRow("help","help","aide","aiuto","ayuda","pomoc"));

			Rows.Add(new WindowsNamesRow("encryptaudio","vocal synthetizer","synthétiseur vocal","sintetizzatore vocale","sintetizador vocal","syntezator głosu"));

			Rows.Add(new WindowsNamesRow("hopperstatus","hopper status","statut hopper","stato hopper","estado hopper","status hopper'a"));

			Rows.Add(new WindowsNamesRow("inhibitors","inhibitors","inhibiteurs","inibitori","inhibidores","inhibitory"));

			Rows.Add(new WindowsNamesRow("journaldecrypt","journal decyphering","décryptage du journal","decriptazione diario","descodificación diario","deszyfrowanie dziennika"));

			Rows.Add(new WindowsNamesRow("journalhopper","hopper's journal","journal hopper","diario di hopper","diario de hopper","dziennik Hoppera"));

			Rows.Add(new WindowsNamesRow("journaljeremie","jeremy's journal","journal jérémie","diario di jeremy","diario de jeremy","dziennik Jeremiego"));

			Rows.Add(new WindowsNamesRow("kadikeon","kadikeon","kadikeon","kadikeon","kadikeon","kadikeon"));

			Rows.Add(new WindowsNamesRow("cdplayer","cd player","lecteur cd","lettore cd","lector de cd","napęd cd"));

			Rows.Add(new WindowsNamesRow("immusroom","immu's room","immu's room","immu's room","immu's room","immu's room"));

			Rows.Add(new WindowsNamesRow("legend","virtual map legend","légende carte virtuelle","legenda carta virtuale","leyenda holomapa","legenda mapy wirtualnej"));

			Rows.Add(new WindowsNamesRow("mataelita","aelita's materialization","materialisation aelita","materializzazione aelita","materialización aelita","materializacja aelity"));

			Rows.Add(new WindowsNamesRow("reseauelec","electricity network","réseau électrique","rete elettrica","red eléctrica","sieć elektryczna"));

			Rows.Add(new WindowsNamesRow("marabounta","marabounta","marabounta","marabounta","marabunta","marabunta"));

			Rows.Add(new WindowsNamesRow("memoirelg","lyoko warrior memory","mémoire lyoko guerrier","memoria guerriero lyoko","memoria guerrero lyoko","pamięć Wojownika Lyoko"));

			Rows.Add(new WindowsNamesRow("elevatorlock","elevator lock","blocage ascenceur","ascensore","ascensor","winda"));

			Rows.Add(new WindowsNamesRow("overbike","overbike","overbike","overbike","overbike","overbike"));

			Rows.Add(new WindowsNamesRow("overboard","overboard","overboard","overboard","overboard","overboard"));

			Rows.Add(new WindowsNamesRow("overwing","overwing","overwing","overwing","overwing","overwing"));

			Rows.Add(new WindowsNamesRow("rvlp","return to the past","retour vers le passé","ritorno al passato","vuelta al pasado","powrót do przeszłości"));

			Rows.Add(new WindowsNamesRow("reboot","reboot","reboot","riavvio","reiniciar","reboot"));

			Rows.Add(new WindowsNamesRow("kiwi","kiwi search","recherche kiwi","ricerca kiwi","búsqueda kiwi","wyszukiwanie kiwi"));

			Rows.Add(new WindowsNamesRow("scannerindiv","indiv. scanner","scanner indiv.","scanner individuale","escaneo indiv.","skaner indywidualny"));

			Rows.Add(new WindowsNamesRow("scanners","scanners","scanners","scanner","escáner","skanery"));

			Rows.Add(new WindowsNamesRow("satcontrol","sat. control","contrôle sat.","controllo sat.","control sat.","kontrola satelitów"));

			Rows.Add(new WindowsNamesRow("satplanif","sat. planification","planification sat.","pianificazione sat.","planificación sat.","plany satelitów"));

			Rows.Add(new WindowsNamesRow("satweb","sat. web","web sat.","web sat.","web sat.","sieć satelitarna"));

			Rows.Add(new WindowsNamesRow("superscan","superscan","superscan","superscanner","superescáner","superskaner"));

			Rows.Add(new WindowsNamesRow("telephone","phone","téléphone","telefono","teléfono","telefon"));

			Rows.Add(new WindowsNamesRow("transition","link","liaison","collegamento","link","łącze"));

			Rows.Add(new WindowsNamesRow("transporter","transporter","transporteur","trasportatore","transportador","transporter"));

			Rows.Add(new WindowsNamesRow("skidarrimage","skid docking","arrimage skid","stiva skid","amarre skid","dokowanie skida"));

			Rows.Add(new WindowsNamesRow("skidgarage","garage skid","garage skid","garage skid","hangar skid","garaż skida"));

			Rows.Add(new WindowsNamesRow("skidmater","skid materialization","matérialisation skid","materializzazione skid","materialización skid","materializacja skida"));

			Rows.Add(new WindowsNamesRow("skidcontrol","skid control","contrôle skid","controllo skid","control skid","kontrola skida"));

			Rows.Add(new WindowsNamesRow("skidregen","skid regeneration","regeneration skid","rigenerazione skid","regeneración skid","regeneracja skida"));

			Rows.Add(new WindowsNamesRow("skidnav","navskid","navskid","navskid","navskid","navskid"));

			Rows.Add(new WindowsNamesRow("xanac","code corrupted","code corrompu","codice corrotto","código corrupto","kod uszkodzony"));

			Rows.Add(new WindowsNamesRow("xanat","xana-earth link","lien terre-xana","link xana-terra","vínculo xana-tierra","połączenie Xany z ziemią"));
		}

		/// <summary>
		/// Returns the row through the shared row interface, for callers that hold only a name
		/// string.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow returnValue = null;
			try
				{
					// Enum.Parse is case-sensitive here: "Help" fails while "help" gives
					// rowIds.help, which is index 25. A numeric string such as "3" also parses,
					// and then selects Rows[3].
					returnValue = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
				}
			catch(System.ArgumentException)
				{
					// Catches ArgumentException, which covers an unknown name, a null or empty
					// string, and an out-of-range list index. In each of these cases the error is
					// logged and null is returned, not thrown.
					UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
				}
			return returnValue;
		}

		/// <summary>
		/// Takes the typed identifier directly and returns the row through the shared row
		/// interface.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow returnValue = null;
			try
				{
					// The cast yields the member's declared position, so rowIds.cam reads Rows[5].
					returnValue = Rows[(int)in_RowID];
				}
			catch(KeyNotFoundException e)
				{
					UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
				}
			return returnValue;
		}


		/// <summary>
		/// Same lookup as the rowIds overload of GetGenRow, but returns the concrete row type, so
		/// callers can read fields such as _en without a cast.
		/// </summary>
		public WindowsNamesRow GetRow(rowIds in_RowID)
		{
			WindowsNamesRow returnValue = null;
			try
				{
					returnValue = Rows[(int)in_RowID];
				}
			catch(KeyNotFoundException e)
				{
					UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
				}
			return returnValue;
		}
		
		/// <summary>
		/// Same name-parsing lookup as the string overload of GetGenRow, with the same logging and
		/// null result on failure, but typed as WindowsNamesRow.
		/// </summary>
		public WindowsNamesRow GetRow(string in_RowString)
		{
			WindowsNamesRow returnValue = null;
			try
				{
					returnValue = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
				}
			catch(System.ArgumentException)
				{
					UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
				}
			return returnValue;
		}

		/// <summary>
		/// The first read of this property triggers the nested class's static constructor, so the
		/// table is built on first use rather than when WindowsNames itself is touched.
		/// </summary>
		public static WindowsNames Instance { get { return NestedWindowsNames.instance; } }

		/// <summary>This ensures that class is not marked beforefieldinit</summary>
		private class NestedWindowsNames
		{
			internal static readonly WindowsNames instance;
			
			/// <summary>
			/// The runtime runs a static constructor at most once, even with concurrent first
			/// accesses, so every caller shares one instance whose Rows is filled before the
			/// property returns it.
			/// </summary>
			static NestedWindowsNames () { instance = new WindowsNames(); }
		}
	}

}
