using UnityEngine;

//effet de ciblage joué sur l'élément que la carte virtuelle centre
public class TargetFX : MonoBehaviour
{
    public void FX_at(LyokoElement cible)
    {
        transform.position = cible.transform.position;
        GetComponent<Animator>().Play("FXtargetAnm", -1, 0);
    }
}
