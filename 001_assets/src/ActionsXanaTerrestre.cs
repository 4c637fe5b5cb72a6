/*
 * Displays a tower specter's status in a window. maj writes the specter's name, state and power,
 * plus the linked supercomputer's damage threshold, and sets the charge bar from that threshold.
 */
using UnityEngine;

public class ActionsXanaTerrestre : ActionsF
{
    public FXanaTerrestrePrefab graph;

    public ActionsXanaTerrestre(string REFfcp = "", float crdX = 0.0f, float crdY = 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        this.graph = fenetreGameObject.GetComponent<FXanaTerrestrePrefab>();
    }
    public void maj(SpectreDeTour sp)
    {
        // The bar is reset before it is refilled; dividing by 100f gives a float fraction, so a
        // threshold of 40 fills 0.4 of the bar.
        this.graph.sbcharge.fillAmount = 0.0f;
        this.graph.TXT.text = sp.GetNom() + "\n"
            + MSG.getWord("etatSpectre") + " : " + sp.GetEtatNom() + "\n"
            + MSG.getWord("puissanceSpectre") + " : " + sp.puissance + "\n"
            + MSG.getWord("seuilDegats") + " : " + sp.supercalculateurLink.seuilDegats;
        this.graph.sbcharge.fillAmount = (sp.supercalculateurLink.seuilDegats / 100f);
    }
    public override void onOpenStarted()
    {
        this.graph.sbbarre.transform.SetParent(this.GetBarreBasse().transform, true);
        // Reduced-size windows get a bar squashed to 0.65 of its height.
        if (this.isTailleReduite())
        {
            this.graph.sbbarre.transform.localScale = new Vector3(1f, 0.65f, 1f);
        }
        else
        {
            this.graph.sbbarre.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        this.graph.sbbarre.transform.localPosition = new Vector3(this.graph.sbbarre.transform.localPosition.x, -8f, 1f);
        this.graph.sbcharge.fillAmount = 0.0f;
        this.graph.anim.Play("xana_spectreAnmLoop");
    }
    public override void onCloseFinished()
    {
        this.graph.anim.Play("xana_spectreAnmLoop");
    }
    public void annuler()
    {
        // The end animation plays only for these two etat values; in any other state the call does
        // nothing.
        if (this.etat == 1u || this.etat == 2u)
        {
            this.graph.anim.Play("xana_spectreAnmEnd");
        }
    }
}
