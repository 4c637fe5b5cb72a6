/*
 * Window behaviour for a liaison panel, built on ActionsF. initialisation binds the FLiaisonPrefab
 * view and fills two parallel lists, with one flag and one short label per button, and the close
 * sequence goes through desactiver.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsLiaison : ActionsF
{
    public FLiaisonPrefab graph;

    public List<GameObject> boutonsListe = new List<GameObject>();

    public List<bool> boutonsEnlevés = new List<bool>();

    public List<string> boutonsTextes = new List<string>();

    public ActionsLiaison(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {
    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FLiaisonPrefab>();

        // Seven entries, all false, match the seven labels below, so index i of boutonsEnlevés and
        // boutonsTextes describes the same button.
        boutonsEnlevés.AddMany(new bool[7]);

        boutonsTextes.AddMany("es", "dc", "hp", "ma", "ll", "naj", "sat");
    }

    public override void onOpenStarted()
    {
    }

    public override void onOpenFinished()
    {
    }

    public override void onCloseStarted()
    {
        desactiver();
    }

    public void desactiver()
    {
    }

    public void activer()
    {
    }

    public void timerHandler()
    {
    }

    public void timerHandler2()
    {
    }

    public void enlever(int a)
    {
    }
}
