/*
 * Extends FContentPrefab with UI references, an Animator and two flags. Its one method passes a
 * button press on to ActionsF.superscan.localiserTour.
 */
using UnityEngine;


using UnityEngine.UI;
using DG.Tweening;

public class FSuperscanPrefab : FContentPrefab
{		
    public bool recherche_en_cours = false;

    public XanaSigle xanasigle;
	
	public Animator anim;
	public Text territoire_monde;
	public Text numeroMONDE;
	public Text coordonnees;

    public Text infoTourTXT;
	public Text tauxHP;
	public Image etatTour;
	public Image etatTourCadre;
	public RawImage rawImage;

    public bool animVoid = true;

    /// <summary>
    /// HideInInspector hides Tour3D from the Inspector, but the field stays public, so other
    /// scripts can set it.
    /// </summary>
    [HideInInspector]
	public TourSuperscan Tour3D;

	/// <summary>
	/// Takes no arguments, so it can be bound to a UI button; the work is done in localiserTour.
	/// </summary>
	public void callLocateButton()
	{
		ActionsF.superscan.localiserTour();
	}
}
