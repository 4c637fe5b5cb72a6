using UnityEngine;
using UnityEngine.UI;

public class VirtFond : MonoBehaviour {
    public GameObject fleche;
    public Text nomCRD;
    public Text nomCRD2;
    public GameObject lyokosphere;
    public Animator terreTourneBleu;
    public Animator terreTourneBlanche;

    public GameObject carthageMiniBleu;

    public GameObject lyokomapSector;//sector in de localisation de sector
    public GameObject lyokomapSectorBG;//Image de la carte Lyoko
    public Animator barretteVerteSector;
    public CarreauxSept carreauxSept;

    // Use this for initialization
    void Start () {

    }
	
    // Update is called once per frame
    void Update () {

    }
}
