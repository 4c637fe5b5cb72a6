using UnityEngine;

/// <summary>
/// Script de l'entité Annexe.
/// Uniquement visuelle afin de pas avoir plusieurs comcarte activés en même temps. (Visuel -> Monteur fini)
/// </summary>
public class Annexe : MonoBehaviour {

    public GameObject objectMove;

    public Animator anim;

    public FComCartePrefab originalGameParent;

	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// Quand on l'utilise, on quitte le monde virtuel en le téléportant à sa fenetre d'origine.
    /// </summary>
    void backBehindBorders()
    {
        if(originalGameParent != null)
        {
            gameObject.transform.SetParent(originalGameParent.transform, true);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
