/*
 * Card for the hovered tower on the virtual map: SetTour stores the tower, shows the card and
 * fills its texts; raz hides it.
 */
using UnityEngine;
using UnityEngine.UI;

//fiche de la tour survolée sur la carte virtuelle
public class MiniCarteTour : MonoBehaviour {
    public Tour tour;
    public Text TXTNom;
    public Text TXTControle;
    public Text TXTPv;

    public void SetTour(Tour t){
        tour = t;
        gameObject.SetActive(true);
        updateArt();
    }
    public void raz(){
        tour = null;
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Reads tour, so call it only while a tower is set.
    /// </summary>
    public void updateArt(){
        TXTNom.text = tour.nomTraduit;
        TXTControle.text = tour.activation;
        TXTPv.text = tour.hp + "/" + Tour.hpMax;
    }
}
