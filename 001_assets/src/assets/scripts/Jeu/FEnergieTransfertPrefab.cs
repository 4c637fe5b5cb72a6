/*
 * Holds references only: two Text fields, four Animators, the barreVerte Image and a Toile.
 */
using UnityEngine;
using UnityEngine.UI;

public class FEnergieTransfertPrefab : FContentPrefab {
    public Text TXTquantity;
    public Text TXTcible;
    public Animator case1,case2,fondTour;
    public Animator mainAnm = null;
    public Image barreVerte;
    public Toile toile;
}
