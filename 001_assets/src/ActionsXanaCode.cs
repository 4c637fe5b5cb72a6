/*
 * Shows XANA's code window. Initialisation links the prefab back to this action, opening plays the
 * window animation and then a one-shot sound through the window's audio source, and once closing
 * has finished Camps.xana.checkAfterXanaClose runs.
 */
using UnityEngine;

public class ActionsXanaCode : ActionsF
{
    public FXanaCodePrefab graph;
    public int secteurType;
    public ActionsXanaCode(string REFfcp = "", float crdX = 0.0f, float crdY = 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        this.graph = fenetreGameObject.GetComponent<FXanaCodePrefab>();
        this.graph.setAction(this);
    }
    public override void onOpenStarted()
    {
        graph.anm.Play("xanaCodeAnm");
    }
    public override void onOpenFinished()
    {
        this.audioSourceFenetre.PlayOneShot(BanqueSonore.Instance.sonXanaCode);
    }
    public override void onCloseFinished()
    {
        Camps.xana.checkAfterXanaClose();
    }
}
