/*
 * Holds the command panel's text, input, bar and arrow references. Its three touch handlers
 * forward a tap to ActionsF.commandes: callEnter, openEnergie or openAdn.
 */
using UnityEngine.UI;
using UnityEngine;

public class FCommandesPrefab : FContentPrefab {
    public Text aff, explication;// affichage de texte
    public InputField commandes;// Entrée du texte
    public GameObject inputMobile;
    public GameObject energie, adn;
    public Image barre1, barre2;
    public Text dernierecmd;
    public GameObject fleche;

    public void touchInputEnter()
    {
        ActionsF.commandes.callEnter();
    }

    public void touchInputEnergie()
    {
        ActionsF.commandes.openEnergie();
    }

    public void touchInputAdn()
    {
        ActionsF.commandes.openAdn();
    }
}
