using System.Collections.Generic;
using UnityEngine;

//contenu d'une fenêtre: rangé dans sa fenêtre, actif quand elle est ouverte, visible quand elle n'est pas minimisée
public class FContentPrefab : MonoBehaviour{
    public List<AudioSource> audioSources = new List<AudioSource>();
    public bool visible;

    public void initialiser(Transform fenetre){
        transform.SetParent(fenetre, false);
        Desactiver();
    }
    //actif mais caché, le temps que la fenêtre s'ouvre
    public void ActiverPartiellement(){
        gameObject.SetActive(true);
        RendreInvisible();
    }
    public void Activer(){
        gameObject.SetActive(true);
        RendreVisible();
    }
    public void Desactiver(){
        RendreInvisible();
        gameObject.SetActive(false);
    }
    public void RendreVisible(){
        GetComponent<CanvasGroup>().alpha = 1f;
        GetComponent<CanvasGroup>().blocksRaycasts = true;
        visible = true;
    }
    public void RendreInvisible(){
        GetComponent<CanvasGroup>().alpha = 0f;
        GetComponent<CanvasGroup>().blocksRaycasts = false;
        visible = false;
    }
}
