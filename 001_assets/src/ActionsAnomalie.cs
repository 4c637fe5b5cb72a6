/*
 * Manages a pool of anomaly windows. Each window registers itself in a shared static list when it
 * is initialised. The static executionMultiple opens the first closed window and shows a localized
 * message chosen by a report key. When opening finishes, the window's timer starts with its list
 * index, and when closing finishes the timer is reset, so each timer follows its window's open and
 * close cycle.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionsAnomalie : ActionsF
{
    public FAnomaliePrefab graph;
    /// <summary>
    /// Position in liste at registration, passed to the prefab's timer; three registered windows
    /// get 0, 1 and 2.
    /// </summary>
    public int numero;
    /// <summary>
    /// Global switch read by executionMultiple; while it is false, calls only log and no window
    /// opens.
    /// </summary>
    public static bool activation = true;
    public static List<ActionsAnomalie> liste = new List<ActionsAnomalie>();
    public ActionsAnomalie(string REFfcp = "", float crdX = 0.0f, float crdY = 0.0f, string Nfenetre = "unnamed", bool LYOKOCONNECTneed = false, int sizeX = 0, int sizeY = 0) : base(REFfcp, crdX, crdY, Nfenetre, LYOKOCONNECTneed, sizeX, sizeY)
    {

    }
    public override void initialisation(FContentPrefab fenetreGameObject)
    {
        this.graph = (fenetreGameObject as FAnomaliePrefab);
        this.numero = ActionsAnomalie.liste.Count;
        ActionsAnomalie.liste.Add(this);
    }
    public override void onOpenFinished()
    {
        this.graph.startTimer(this.numero);
    }
    public override void onCloseFinished()
    {
        this.graph.razTimer();
    }
    public void faireSon()
    {
    }
    /// <summary>
    /// Opens at most one window per call: the first closed one in list order, after which the
    /// return ends the loop. If every window is open, or none is registered, only the first log
    /// line runs. An unknown or empty report key still opens a window but shows no message.
    /// </summary>
    public static void executionMultiple(string rapport = "")
    {
        Debug.Log("anomalieCALLED " + rapport);
        if (ActionsAnomalie.activation)
        {
            for (int i = 0; i < ActionsAnomalie.liste.Count; i++)
            {
                if (ActionsAnomalie.liste[i].etat == Etat.ferme)
                {
                    ActionsAnomalie.liste[i].ouvrir();
                    if (rapport == "erreurCrdVirt")
                    {
                        MSG.aff2(MSG.getWord("virtualization") + " " + MSG.getWord("ErreurCoord") + ": " + MSG.getWord("virtCible") + " " + MSG.getWord("indispo"));
                    }
                    if (rapport == "erreurSectorVirt")
                    {
                        MSG.aff2(MSG.getWord("virtualization") + " " + MSG.getWord("ErreurCoord") + ": " + MSG.getWord("territoire") + " " + MSG.getWord("indispo"));
                    }
                    if (rapport == "scannerFrontiere")
                    {
                        MSG.aff2(MSG.getWord("scanner") + " " + MSG.getWord("indispo") + ": " + MSG.getWord("lyokog") + " " + MSG.getWord("infront"));
                    }
                    if (rapport == "materCodeFrontiere")
                    {
                        MSG.aff2(MSG.getWord("materCode") + " " + MSG.getWord("indispo") + ": " + MSG.getWord("lyokog") + " " + MSG.getWord("infront"));
                    }
                    if (rapport == "adnFrontiere")
                    {
                        MSG.aff2(MSG.getWord("ImpoAdn") + ": " + MSG.getWord("lyokog") + " " + MSG.getWord("infront"));
                    }
                    if (rapport == "noEnergyToRecup")
                    {
                        MSG.aff("noEnergyToRecup");
                    }
                    Debug.Log("ouvertureAnomalie " + rapport);
                    return;
                }
            }
        }
    }
}
