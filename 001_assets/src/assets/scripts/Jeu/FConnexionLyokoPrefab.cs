/*
 * Plays the Lyoko connection animation. It fills CarreauxSept squares one at a time, using the
 * shared ActionsF.connexionLyoko.index as the position, then calls animConnexionFinished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FConnexionLyokoPrefab : FContentPrefab
{

    [HideInInspector]
    public GameObject grille;
    [HideInInspector]
    public Camera camGrille;
    public CarreauxSept carreaux;
    public Toile toile;


    public void Awake()
    {

    }

    /// <summary>
    /// fonction appelée toutes les 0.5 secondes, mais seulement si l'animation de connexion est lancée
    /// </summary>
    /// <returns>The timer.</returns>
    public IEnumerator coroutineTimer()
    {
        // Starting from 0, squares 0 to 6 are filled, which is seven steps and at least 3.5
        // seconds. While the game is paused, the loop keeps waiting but does not advance.
        while (ActionsF.connexionLyoko.index <= 6)
        {
            if (!VarG.modePause)
            {
                carreaux.CompleteCarreau(ActionsF.connexionLyoko.index);

                ActionsF.connexionLyoko.index++;
            }
            yield return new WaitForSeconds(0.5f);
        }
        this.StopCoroutine("coroutineTimer");
        ActionsF.connexionLyoko.animConnexionFinished();
        yield return null;
    }

}
