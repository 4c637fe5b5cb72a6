/*
 * Turns a loose list of arguments (guides, names, warriors, vehicles, territories or up to three
 * numbers) into one CRDManager record of a display name, territory, tower, warrior, vehicle and
 * two positions. The static factory c walks the arguments in order, and each recognised type fills
 * or overwrites fields, so later arguments win over earlier ones. Numbers are buffered across the
 * loop through two flags until enough exist to build a position. The getters only read those
 * fields back, and any field no argument set stays null or the zero vector.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

// This is the CRD Manager. It is used to detect the type
// of an object and to interpret it in readable things.

public class CRDManager
{
    private Territoire tr;
    private string ObjectName;

    private int    ValueInt;
    private float  ValueFloat;
    private float  ValueFloat2;
    /// <summary>
    /// Count how many numeric arguments c has consumed so far: none, one (only ValueFloat held) or
    /// two (ValueFloat and ValueFloat2 held).
    /// </summary>
    private bool   firstFloatSet;
    private bool   secondFloatSet;
    private Tour   tour;
    private LyokoGuerrier lgu;
    private Overvehicule overv;

    /// <summary>
    /// Both positions start at the zero vector, which is what callers get back when no argument
    /// supplies a position.
    /// </summary>
    private Vector3 XYZloc = new Vector3(0f, 0f, 0f);
    private Vector3 XYZvirt = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Arguments are matched by exact runtime type through GetType(), so a subclass of a listed
    /// type falls through every branch, and a null argument throws on o.GetType().
    /// </summary>
    public static CRDManager c(params object[] objL)
    {
        CRDManager crd = new CRDManager();
        foreach (object o in objL)
        {
            if (o.GetType() == typeof(LyokoGuide))
            {
                LyokoGuide lg = o as LyokoGuide;
                crd.ObjectName = lg.nom;
                crd.tr = lg.territoire;
                crd.XYZvirt = lg.getCrdToVirt();
                crd.XYZloc = lg.graph.transform.localPosition;
            }

            if (o.GetType() == typeof(string))
            {
                crd.ObjectName = o as string;
                // For a territory name, XYZvirt copies XYZloc, which is still the zero vector
                // unless an earlier argument set it.
                if (Territoire.isATerritoire(o as string))
                {
                    crd.tr = Territoire.getByName(o as string);
                    crd.ObjectName = crd.tr.getNomTraduit();
                    crd.XYZvirt = crd.XYZloc;
                }

                // The territory here may come from this same string or from an earlier argument,
                // so passing a territory first lets a later place name be resolved inside it.
                if (crd.tr != null)
                {
                    string nomEmp = o as string;
                    if (crd.tr.getEmplacementByName(nomEmp) != null)
                    {
                        if (crd.tr.getEmplacementByName(nomEmp).GetComponent<Tour>())
                        {
                            // The first four characters are dropped and the rest is parsed as a
                            // 1-based tower number; for example a remainder of "3" selects
                            // listeTours[2], and a non-numeric remainder makes int.Parse throw.
                            nomEmp = nomEmp.Substring(4);
                            crd.tour = crd.tr.listeTours[int.Parse(nomEmp) - 1];
                            crd.XYZvirt = crd.tour.getCrdToVirt();
                            crd.XYZloc = crd.tour.transform.localPosition;
                            crd.ObjectName = MSG.getWord("tour") + " " + nomEmp;
                        }
                        else
                        {
                            crd.XYZloc = crd.tr.getEmplacementByName(nomEmp).transform.localPosition;
                        }
                    }
                }

                // These checks run after the territory checks on the same string, so a matching
                // warrior or vehicle overwrites the name and, when not virtualised or
                // materialised, clears the territory to null.
                if (LyokoGuerrier.isLyokoGuerrier(o as string))
                {
                    crd.lgu = LyokoGuerrier.getByName(o as string);
                    crd.ObjectName = crd.lgu.nom;
                    if (crd.lgu.isVirt())
                    {
                        crd.tr = crd.lgu.getGuide().territoire;
                        crd.XYZvirt = crd.lgu.getGuide().getCrdToVirt();
                        crd.XYZloc = crd.lgu.getGuide().transform.localPosition;
                    }
                    else
                    {
                        crd.tr = null;
                    }
                }

                if (Overvehicule.isOvervehicule(o as string))
                {
                    crd.overv = Overvehicule.getByName(o as string);

                    crd.ObjectName = crd.overv.nom;
                    if (crd.overv.isMater())
                    {
                        crd.tr = crd.overv.getGuide().territoire;
                        crd.XYZvirt = crd.overv.getGuide().getCrdToVirt();
                        crd.XYZloc = crd.overv.getGuide().transform.localPosition;
                    }
                    else
                    {
                        crd.tr = null;
                    }
                }
            }

            if (o.GetType() == typeof(LyokoGuerrier))
            {
                LyokoGuerrier lgu = o as LyokoGuerrier;
                crd.lgu = lgu;
                crd.ObjectName = lgu.nom;
                if (lgu.isVirt())
                {
                    crd.tr = lgu.getGuide().territoire;
                    crd.XYZvirt = lgu.getGuide().getCrdToVirt();
                    crd.XYZloc = lgu.getGuide().transform.localPosition;
                }
                else
                {
                    crd.tr = null;
                }
            }

            // Worked example: c(2f, 7f) buffers 2, then builds XYZloc (2, 5, 7) with a fixed
            // height of 5; c(2f, 7f, 9f) then replaces it with (2, 7, 9), so the second number
            // moves from z to y. Any further number reuses the first two and replaces only z.
            if (o.GetType() == typeof(int) || o.GetType() == typeof(float))
            {
                if (crd.firstFloatSet == true && crd.secondFloatSet == true)
                {
                    crd.XYZloc = new Vector3(crd.ValueFloat, crd.ValueFloat2, float.Parse(o.ToString()));
                    crd.XYZvirt = crd.XYZloc;
                }
                else if (crd.firstFloatSet == true && crd.secondFloatSet == false)
                {
                    crd.ValueFloat2 = float.Parse(o.ToString());
                    crd.XYZloc = new Vector3(crd.ValueFloat, 5, crd.ValueFloat2);
                    crd.XYZvirt = crd.XYZloc;
                    crd.secondFloatSet = true;
                }
                else
                {
                    crd.ValueFloat = float.Parse(o.ToString());
                    crd.firstFloatSet = true;
                }
                
                // The name becomes the vector text even after a single number, when XYZloc is
                // still zero or whatever an earlier argument set.
                crd.ObjectName = crd.XYZloc.ToString();
                Debug.Log("XYZsetted"+ crd.XYZvirt);
            }

            if (o.GetType() == typeof(Overvehicule))
            {
                crd.overv = o as Overvehicule;
                crd.ObjectName = crd.overv.nom;
                if (crd.overv.isMater())
                {
                    crd.tr = crd.overv.getGuide().territoire;
                    crd.XYZvirt = crd.overv.getGuide().getCrdToVirt();
                    crd.XYZloc = crd.overv.getGuide().transform.localPosition;
                }
                else
                {
                    crd.tr = null;
                }
            }

            // A Territoire argument sets only the territory and name and leaves both positions
            // untouched.
            if (o.GetType() == typeof(Territoire))
            {
                crd.tr = o as Territoire;
                crd.ObjectName = crd.tr.Nom;
            }

        }

        return crd;
    }

    public Vector3 getXYZloc()
    {
        return XYZloc;
    } 

    public Vector3 getXYZvirt()
    {
        return XYZvirt;
    }

    public Territoire getTerritoire()
    {
        return tr;
    }

    public string getObjectName()
    {
        return ObjectName;
    }

    public Tour getTour()
    {
        return tour;
    }

    public LyokoGuerrier getLyokoGuerrier()
    {
        return lgu;
    }

    public Overvehicule getOverVehicule()
    {
        return overv;
    }

}
