using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{

	//	WordsRow
	[Serializable]
	public class WordsRow : IGoogle2uRow
	{
		//	All items are defined as public. ToString prints all of them
		public string _en;
		public string _fr;
		public string _it;
		public string _es;
		public string _pl;
		/// <summary>
		/// Keys are the field names with their underscore. Positions 0 to 4 follow the order of
		/// GetStringDataByIndex and ToString.
		/// </summary>
		static Dictionary<string, int> _Google2u_Helper_WordsRow_ColumnInformation = new Dictionary<string, int>()
		{
			 {"_en", 0}
			 ,{"_fr", 1}
			 ,{"_it", 2}
			 ,{"_es", 3}
			 ,{"_pl", 4}

		};

		//	Constructor takes all column values as parameters
		public WordsRow(
			string __GOOGLEFU_ID
			,string __en
			,string __fr
			,string __it
			,string __es
			,string __pl
		) {
			// The id argument is not kept. Each argument is trimmed, so a null argument throws
			// NullReferenceException before the row exists.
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
				return 5;
			}
		}

		/// Return the column values formatted as a string. 
		public string this[int i] {
			get {
            	return GetStringDataByIndex (i);
			}
		}

		/// Return the column values formatted as a string using the index of the column as input
		public string GetStringDataByIndex(int index)
		{
			// Indexes outside 0 to 4 return the empty string instead of throwing.
			string _Google2u_Helper_WordsRow_ColumnWithIndex_Return = string.Empty;
			switch (index) {
			case 0: 	_Google2u_Helper_WordsRow_ColumnWithIndex_Return= _en.ToString(); break;
			case 1: 	_Google2u_Helper_WordsRow_ColumnWithIndex_Return= _fr.ToString(); break;
			case 2: 	_Google2u_Helper_WordsRow_ColumnWithIndex_Return= _it.ToString(); break;
			case 3: 	_Google2u_Helper_WordsRow_ColumnWithIndex_Return= _es.ToString(); break;
			case 4: 	_Google2u_Helper_WordsRow_ColumnWithIndex_Return= _pl.ToString(); break;
			}
			return _Google2u_Helper_WordsRow_ColumnWithIndex_Return;
		}
		/// Return the column values formatted as a string using the name of the column as input
		public string GetStringData(string colID)
		{
			string _Google2u_Helper_WordsRow_ColumnWithName_Return = string.Empty;
			// Matching is case-sensitive and uses codes without the underscore: "pl" works, while
			// "_pl" and "PL" give the empty string.
			switch (colID) {
			case "en": 	_Google2u_Helper_WordsRow_ColumnWithName_Return= _en.ToString(); break;
			case "fr": 	_Google2u_Helper_WordsRow_ColumnWithName_Return= _fr.ToString(); break;
			case "it": 	_Google2u_Helper_WordsRow_ColumnWithName_Return= _it.ToString(); break;
			case "es": 	_Google2u_Helper_WordsRow_ColumnWithName_Return= _es.ToString(); break;
			case "pl": 	_Google2u_Helper_WordsRow_ColumnWithName_Return= _pl.ToString(); break;
			}
			return _Google2u_Helper_WordsRow_ColumnWithName_Return;
		}

		//	Prints all values.
		public override string ToString() {

			// Each value is followed by "} ", so the result ends with a trailing space. A field
			// set to null after construction makes this throw.
			string _Google2u_Helper_WordsRow_ConcatenatedString = string.Empty;
			_Google2u_Helper_WordsRow_ConcatenatedString += "{en : " + _en.ToString() + "} ";
			_Google2u_Helper_WordsRow_ConcatenatedString += "{fr : " + _fr.ToString() + "} ";
			_Google2u_Helper_WordsRow_ConcatenatedString += "{it : " + _it.ToString() + "} ";
			_Google2u_Helper_WordsRow_ConcatenatedString += "{es : " + _es.ToString() + "} ";
			_Google2u_Helper_WordsRow_ConcatenatedString += "{pl : " + _pl.ToString() + "} ";

			return _Google2u_Helper_WordsRow_ConcatenatedString;
			
			
		}
	}
}
