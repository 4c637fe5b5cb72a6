using UnityEngine;

// Filtre "chargement" affiché pendant l'ouverture d'un lien; son animation (FiltreChargementAnm) le cache à la fin
public class FiltreChargement : MonoBehaviour {

    public void initialisation() {
        gameObject.SetActive(false);
    }

    public void lancer() {
        gameObject.SetActive(true);
    }
}
