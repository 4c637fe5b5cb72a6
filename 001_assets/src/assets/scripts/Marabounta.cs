/*
 * Spawns copies of g around objects held in a shared static list, testing one side per timer tick.
 * Each tick takes the object at the static index, marks its MarabountaParticle as in the zone if a
 * six-unit line straight down hits something, then casts one six-unit line along the side picked
 * by nbSidesTested. If that line hits nothing and the particle is in the zone, it instantiates g
 * at the line's end. Because the counters are static, every instance of this script walks the same
 * list.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class Marabounta : MonoBehaviour
{
    public GameObject g;
    /// <summary>
    /// Side tests only run while this stays below 5000.
    /// </summary>
    public static uint nbTotal = 0;
    public static int index = 0;
    /// <summary>
    /// Selects the side the next tick tests: 0 forward, 1 back, 2 left, 3 right. At 4 or more, the
    /// counter resets and the walk moves to the next object.
    /// </summary>
    public static int nbSidesTested = 0;
    public static List<GameObject> liste = new List<GameObject>();
    void Start()
    {
        InvokeRepeating("TimerListener", 0f, 0.0001f);
    }
    void Update()
    {

    }

    public void TimerListener()
    {
        if (liste[index] != null)
        {
            GameObject who = liste[index];
            if (nbSidesTested >= 4)
            {
                nbSidesTested = 0;
                if (index <= liste.Count)
                {
                    index++;
                }
                else
                {
                    index = 0;
                }
            }
            // Wraps past the last element. For example, with 3 objects and index 2, finishing four
            // sides makes index 3, which is reset to 0, and the first object is used.
            if (index >= liste.Count)
            {
                index = 0;
                who = liste[index];
            }
            if (nbTotal < 5000)
            {

                // TransformDirection turns the six-unit local offsets into world space, so spawn
                // points follow the object's rotation. The downward cast uses a fixed world vector
                // instead.
                Vector3 direction = who.transform.TransformDirection(Vector3.forward * 6);
                Vector3 direction2 = who.transform.TransformDirection(Vector3.back * 6);
                Vector3 direction3 = who.transform.TransformDirection(Vector3.left * 6);
                Vector3 direction4 = who.transform.TransformDirection(Vector3.right * 6);
                Vector3 direction5 = new Vector3(0, -6, 0);
                // Once the downward line hits, the flag stays true; nothing in this method sets it
                // back to false.
                if (Physics.Linecast(who.transform.position, who.transform.position + direction5))
                {
                    who.GetComponent<MarabountaParticle>().isInZone = true;
                }
                if (nbSidesTested == 0)
                {
                    if (!Physics.Linecast(who.transform.position, who.transform.position + direction))
                    {
                        if (who.GetComponent<MarabountaParticle>().isInZone)
                        {
                            GameObject.Instantiate(g, direction + who.transform.position, Quaternion.identity);
                        }
                    }
                }
                if (nbSidesTested == 1)
                {
                    if (!Physics.Linecast(who.transform.position, who.transform.position + direction2))
                    {
                        if (who.GetComponent<MarabountaParticle>().isInZone)
                        {
                            GameObject.Instantiate(g, direction2 + who.transform.position, Quaternion.identity);
                        } 
                    }
                }
                if (nbSidesTested == 2)
                {
                    if (!Physics.Linecast(who.transform.position, who.transform.position + direction3))
                    {
                        if (who.GetComponent<MarabountaParticle>().isInZone)
                        {
                            GameObject.Instantiate(g, direction3 + who.transform.position, Quaternion.identity);
                        }  
                    }
                }
                if (nbSidesTested == 3)
                {
                    if (!Physics.Linecast(who.transform.position, who.transform.position + direction4))
                    {
                        if (who.GetComponent<MarabountaParticle>().isInZone)
                        {
                            GameObject.Instantiate(g, direction4 + who.transform.position, Quaternion.identity);
                        }
                    }
                }
                nbSidesTested++;
            }

        }
    }
}
