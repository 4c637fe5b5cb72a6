/*
 * Pools fall effects across two static lists: create reuses the first idle instance or
 * instantiates the prefab, Launch places it on the territory graph and restarts the clip, and
 * EndAnim hides it and returns it to the idle list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChuteFX : MonoBehaviour
{
    static List<ChuteFX> listeDispo = new List<ChuteFX>();
    static List<ChuteFX> listeBeingUsed = new List<ChuteFX>();

    public static void create(Vector3 CRD_V3, Territoire territoire, int layerID)
    {
        if (listeDispo.Count <= 0)
        {
            GameObject chuteFX = (GameObject)GameObject.Instantiate(Resources.Load("Autres/ChuteFXPrefab"));
            chuteFX.GetComponent<ChuteFX>().Launch(CRD_V3, territoire, layerID);
        }
        else
        {
            listeDispo[0].Launch(CRD_V3, territoire, layerID);
        }
    }

    void Start()
    {
        // Launch adds a new instance before its Start runs, so this check prevents a second entry.
        if (listeBeingUsed.Contains(this)) return;
        listeBeingUsed.Add(this);

        GetComponent<Animator>().Play("chuteFX", -1, 0f);


    }

    void Launch(Vector3 CRD_V3, Territoire territoire, int layerID)
    {
        gameObject.SetActive(true);
        listeDispo.Remove(this);
        listeBeingUsed.Add(this);

        // The parent is set before localPosition so the coordinates are relative to the territory
        // graph.
        transform.parent = territoire.graph.transform;
        transform.localPosition = CRD_V3;
        gameObject.layer = layerID;

        GetComponent<Animator>().Play("chuteFX", -1, 0f);
    }

    /// <summary>
    /// Once back in the idle list, create can hand this instance out again.
    /// </summary>
    public void EndAnim()
    {
        gameObject.SetActive(false);
        listeBeingUsed.Remove(this);
        listeDispo.Add(this);
    }
}
