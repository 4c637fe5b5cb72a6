/*
 * Legend window controller: on initialisation it caches the window's FLegendPrefab and rebuilds
 * six colour groups of names. Each group is a list whose index 0 holds the group key and whose
 * later items are that colour's entries. The groups are gathered into listeEnsemble, and each
 * key/entry pair is passed to graph.createLegendBloc. The open hooks are empty, so all the work
 * happens in initialisation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class ActionsLegend : ActionsF
{
    public FLegendPrefab graph;

    public bool init = false;

    public int pageActuelle = 1;

    public List<LegendBloc> discoveredMC = new List<LegendBloc>();

    public List<List<string>> listeEnsemble = new List<List<string>>();

    public List<string> mcGreen = new List<string>();

    public List<string> mcBlue = new List<string>();

    public List<string> mcRed = new List<string>();

    public List<string> mcYellow = new List<string>();

    public List<string> mcPurple = new List<string>();

    public List<string> mcWhite = new List<string>();

    public ActionsLegend(string REFfcp = "", float crdX = 0f, float crdY = 0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {
    }

    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        graph = fenetreGameObject.GetComponent<FLegendPrefab>();

        // Every list is cleared before it is refilled, so calling initialisation again rebuilds
        // the groups instead of appending a second copy of each name to these lists.
        listeEnsemble.Clear();

        mcWhite.Clear();
        mcYellow.Clear();
        mcGreen.Clear();
        mcPurple.Clear();
        mcRed.Clear();
        mcBlue.Clear();

        //legende des robots
        mcBlue.AddMany("blue_1", "overbike", "overwing", "overboard", "transporteur");

        //legende des personnages
        mcGreen.AddMany("green_1", "odd", "ulrich", "yumi", "william");

        //legende des virtualisés
        mcYellow.AddMany("yellow_1", "aelita", "clone_aelita");

        //robot et personnages
        mcRed.AddMany("red_1", "aelita", "odd", "ulrich", "yumi", "william", "kankrelat", "block", "frolion", "tarentule",
	        "manta", "rampant", "meduse", "gardien", "krabe", "rekin", "kongre", "kolosse");

        //personnages uniquement
        mcPurple.AddMany("purple_1", "aelita", "odd", "ulrich", "yumi", "william");

        //individus
        mcWhite.AddMany("white_1", "hopper", "manta", "rampant");

        // The groups are passed in this order, so blocs are created green first, then yellow, red,
        // purple, blue and white.
        listeEnsemble.AddMany(mcGreen, mcYellow, mcRed, mcPurple, mcBlue, mcWhite);

        foreach (var groupe in listeEnsemble)
	    {
	        foreach (var nom in groupe)
	        {
				// Index 0 is the key, so it is skipped and the rest of the group pairs with it.
				// The check compares string values, so any entry equal to the key would be skipped
				// too. For example, mcYellow yields two blocs, (yellow_1, aelita) and (yellow_1,
				// clone_aelita). A name in several groups, like aelita, gets one bloc per group.
				if (nom != groupe[0])
					graph.createLegendBloc(groupe[0], nom);
	        }
	    }
    }

    public override void onOpenStarted()
    {
    }

    public override void onOpenFinished()
    {
    }
}
