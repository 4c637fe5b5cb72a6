using System;

namespace Google2u
{

	//	SentencesRow
	[Serializable]
	public class SentencesRow : IGoogle2uRow
	{
		//	All items are defined as public
		public string _en;
		public string _fr;
		public string _it;
		public string _es;
		public string _pl;

		//	Constructor takes all column values as parameters
		public SentencesRow(
			string __GOOGLEFU_ID
			,string __en
			,string __fr
			,string __it
			,string __es
			,string __pl
		) {
			_en = __en.Trim();
			_fr = __fr.Trim();
			_it = __it.Trim();
			_es = __es.Trim();
			_pl = __pl.Trim();
		}
		
		/// Return the column values formatted as a string using the name of the column as input
		public string GetStringData(string colID)
		{
			string _Google2u_Helper_SentencesRow_ColumnWithName_Return = string.Empty;
			switch (colID) {
			case "en": 	_Google2u_Helper_SentencesRow_ColumnWithName_Return= _en.ToString(); break;
			case "fr": 	_Google2u_Helper_SentencesRow_ColumnWithName_Return= _fr.ToString(); break;
			case "it": 	_Google2u_Helper_SentencesRow_ColumnWithName_Return= _it.ToString(); break;
			case "es": 	_Google2u_Helper_SentencesRow_ColumnWithName_Return= _es.ToString(); break;
			case "pl": 	_Google2u_Helper_SentencesRow_ColumnWithName_Return= _pl.ToString(); break;
			}
			return _Google2u_Helper_SentencesRow_ColumnWithName_Return;
		}

	}
}
