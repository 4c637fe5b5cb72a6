/*
 * Holds countdown Text fields, second and millisecond values, two padding strings, four Color32
 * tints, an Animator and an AudioSource. The class has no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class FRvlpPrefab : FContentPrefab
{
    public Text decomptesec;
	public Text decomptemsec;
	public Text date;

	public float secondes;
	public float milisecondes;

	public string supp0sec;
	public string supp0msec;

	public Animator MainAnm;

	public Color32 orangeFond;
	public Color32 orangeText;
	public Color32 orangeTextOutline;
	public Color32 orangeAnim;

	public AudioSource rvlpBoucle;

}
