/*
 * Holds journal panel references, and clicConfirmButton calls ActionsF.journalJeremie.callSuite
 * with true.
 */
using UnityEngine;
using UnityEngine.UI;

public class FJournalJeremiePrefab : FContentPrefab {
    public GameObject confirmButton;
    public Animation jeremie;
    public GameObject planche;
    public Jeremie3D jeremie3D;
    public GameObject bandeau;
    public Text texte;

	public void clicConfirmButton()
	{
		ActionsF.journalJeremie.callSuite(true);
	}
}
