using UnityEngine;

//zone d'un combat sur Lyoko, entre les deux combattants; son signe se voit sur la carte virtuelle
public class BattleZone : MonoBehaviour
{
    public ActionsCombat AC;
    public bool showSign;
    public GameObject sign;

    public void init(LyokoGuide executant, LyokoGuide opposant)
    {
        transform.position = (executant.transform.position + opposant.transform.position) / 2f;
        gameObject.SetActive(true);
    }

    public void raz()
    {
        gameObject.SetActive(false);
    }

    void Update()
    {
        sign.SetActive(showSign);
    }
}
