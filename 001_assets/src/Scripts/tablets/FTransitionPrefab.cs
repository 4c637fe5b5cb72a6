/*
 * Groups animators, images, texts, scene objects and lists as public fields, set in the Inspector
 * or by other scripts. The class runs no logic of its own. The fields fall into four groups:
 * single animators; scene objects, including a frontier block; lists of animators, cases, cameras
 * and sector meshes; and a few fields hidden from the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class FTransitionPrefab : FContentPrefab
{
    // |------------| Animator
    public Animator baseAnim;

    public Animator casetextevirt;
    public Animator casetextebas;

    public Animator adnMix;

    public Animator blob;
    public Animator chargePurple;

    public Animator icperso;

    public Animator pouls;
    public Image poulsApparence;

    public Animator carrevert;
    public Animator cbvert;
    public Animator icvert;

    public Animator barrecharggauche;
    public Animator aiguilles;


    // |------------| Objets
    public GameObject anomalie;
    public VirtFond virtFond;
    public ScannChoiceLG choiceLG;

    /// <summary>
    /// Frontier block: a root object, a fill Image with its Text, one animator, four text-block
    /// animators and a CarreauxSept.
    /// </summary>
    public GameObject frontiere;
    public Image frontiereCharge;
    public Text frontiereChargeTXT;
    public Animator frontiereChargesV;
    public Animator frontiereBlocTXT0;
    public Animator frontiereBlocTXT1;
    public Animator frontiereBlocTXT2;
    public Animator frontiereBlocTXT3;
    public CarreauxSept frontiereCarreauxSept;

    public TableauTransJauges tableauxJauges;
	public TableauxBleus tableauxBleus;

    public GameObject surlum;
	public GameObject attacheCarteScan;

	public List<Animator> scanJaugesListe;

	public List<TransfCase> transfcases;

    //  |------------| Listes
    public List<GameObject> camListe;
    public List<GameObject> camSectorListe;
    public List<MeshFilter> sectorMeshFilterListe;

    //  |------------| HideInInspector
    public RawImage rawLyokoMap;
    [HideInInspector]
    public GameObject camera_LyokoMap;
    [HideInInspector]
    public GameObject separatedSectorElements;
    [HideInInspector]
    public MeshFilter sectorMeshFilter;

    /// <summary>
    /// Start is empty, so none of these fields are set up here.
    /// </summary>
    public void Start()
    {
    }
}
