/*
 * Holds the transporter window's prefab component and reads the transporter's shared state:
 * territory availability, the warriors listed for the surface or for Carthage, and the active
 * flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionsTransporteur : ActionsF
{
    public FTransporteurPrefab graph;
    public bool autoFermeture;
    public ActionsTransporteur(string REFfcp = "", float crdX = 0.0f, float crdY = 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        this.graph = fenetreGameObject.GetComponent<FTransporteurPrefab>();
    }
    public void majAffichageTerritoires()
    {
        // Hides every territory object in graphTerritoiresLISTE, which starts empty, before
        // checking each territory of VarG.MV_lyoko.
        foreach (Territoire ter in graphTerritoiresLISTE)
        {
            ter.gameObject.SetActive(false);
        }
        foreach (Territoire t in VarG.MV_lyoko.listeTerritoires)
        {
            // True for any territory that reports itself unavailable or whose name is not
            // carthage.
            if (t.getIndispo() || t.Nom != "carthage")
            {
            }
        }
    }
    public void majDot()
    {

        // Only warriors in these transporter lists for which isInTransporteur returns true pass
        // the check.
        foreach (LyokoGuerrier lg in Transporteur.lgToSurface)
        {
            if (lg.isInTransporteur() == true)
            {

            }
        }

        foreach (LyokoGuerrier lg in Transporteur.lgToCarthage)
        {
            if (lg.isInTransporteur() == true)
            {

            }
        }
        if (Transporteur.actif == false)
        {

        }
    }
    public void endAnim()
    {

    }
    /// <summary>
    /// Returns 0 for any destination and either axis.
    /// </summary>
    public int getdestinationCoords(Territoire destination, int XorY)
    {
        return 0;
    }
    public void envoyer(Territoire origine, Territoire destination, bool isThereMoreToCarthage)
    {
        if (Transporteur.entreDeux == false)
        {


        }

    }

    List<Territoire> graphTerritoiresLISTE = new List<Territoire>();
}
