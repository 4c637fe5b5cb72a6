using UnityEngine;

//effet de ciblage joué sur l'élément que la carte virtuelle centre (sans élément, comme la cible de la caméra: là où il est)
public class TargetFX : MonoBehaviour
{
    public void FX_at(LyokoElement cible)
    {
        // Without a target, the position is kept and the effect plays where it already is.
        if (cible != null)
            transform.position = cible.transform.position;
        // Each call restarts the clip from its first frame.
        GetComponent<Animator>().Play("FXtargetAnm", -1, 0);
    }
}
