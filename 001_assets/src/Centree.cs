using System.Collections.Generic;
using UnityEngine;

// This class, named Centree in French, stores the centre game objects
// in a shared list.

public class Centree : MonoBehaviour
{

    public GameObject mcCentre = new GameObject();

    /// <summary>
    /// This list is static, so it is shared by every instance. Entries are added in Start and
    /// removed in OnDestroy.
    /// </summary>
    public static List<GameObject> liste = new List<GameObject>();

    public void Start()
    {
        liste.Add(mcCentre);
    }

    public void OnDestroy()
    {
        liste.Remove(mcCentre);
    }

    public static GameObject get_Centre(int m)
    {
        // m must be within 0..Count-1, or this throws.
        return liste[m];
    }

    public static int get_length()
    {
        return liste.Count;
    }
}
