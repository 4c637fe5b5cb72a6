/*
 * Extends FContentPrefab with only a public list of ScannerObject entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class FScannersPrefab : FContentPrefab
{
	public List<ScannerObject> scannersListe;
}
