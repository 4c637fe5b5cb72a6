/*
 * Exposes three GameObject references and one Text field on a FContentPrefab subclass.
 */
using UnityEngine;

public class FTelephonePrefab : FContentPrefab
{
	public GameObject jaugeArrive;
	public GameObject antenne;
	public UnityEngine.UI.Text texteInfo;
	public GameObject boutonViens;
}
