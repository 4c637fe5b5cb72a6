/*
 * On Start, the particle adds itself to Marabounta's list and total count, moves under the
 * "Marabounta" object and stretches its Y scale to 2.
 */
using DG.Tweening;
using UnityEngine;

public class MarabountaParticle : MonoBehaviour
{
    public bool isInZone;
    public bool hasInstantiate;
    void Start()
    {
        Marabounta.liste.Add(this.gameObject);
        Marabounta.nbTotal++;
        transform.SetParent(GameObject.Find("Marabounta").transform);
        gameObject.transform.DOScaleY(2,0.001f);
    }
    public void Colorer(int type)
    {
        if (type == 0)
        {
            gameObject.transform.DOScaleY(2,0.001f);
        }
    }
}
