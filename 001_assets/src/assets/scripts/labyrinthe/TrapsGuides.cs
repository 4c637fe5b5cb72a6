/*
 * Static state for a timed labyrinthe. The constructor stores the component's GameObject in graph
 * and sets init. clef_loop counts the minutes and seconds down while the game isn't paused, and
 * fermerLabyrinthe stops coroutineTimerClef and closes every MurLabyrinthe. Timer expiry, raz and
 * ouvrirAccesCouloir all go through fermerLabyrinthe. activerClef resets the key ID and calls
 * resoudreLabyrinthe, which stops the timer and reports success through ActionsF and MSG. Both
 * need coroutineTimerClef to be set.
 */
using UnityEngine;
using Edelweiss.Coroutine;

public class TrapsGuides : MonoBehaviour {
    public static GameObject graph;
    public static int secondesRestantes;
    public static int minutesRestantes = 1;
    public static bool labyrintheOuvert;
    public static bool init;
    public static int clefChoisieID = 0;
    public TrapsGuides() {
        graph = this.gameObject;
        init = true;
    }
    public static bool affMessage1Unique;
    public static bool affMessage2Unique;
    public static SafeCoroutine coroutineTimerClef;
    public static void setVisiblity(bool visibility) {
    }
    public static void activerClef(int clefID) {
        clefChoisieID = 0;
        resoudreLabyrinthe();
    }
    public static void resoudreLabyrinthe() {
        coroutineTimerClef.Stop();
        ActionsF.carthageElementZoom.bruitageResolutionLabyrinthe();
        MSG.aff2(MSG.getWord("labyrintheResolu"));
    }
    public static void raz() {
        fermerLabyrinthe(true);
    }
    /// <summary>
    /// Does nothing unless labyrintheOuvert is set, so a second call after closing has no effect.
    /// </summary>
    static private void fermerLabyrinthe(bool rvlp = false) {
        if (labyrintheOuvert) {
            Debug.Log("fermerLabyrinthe");
            coroutineTimerClef.Stop();
            labyrintheOuvert = false;
            foreach (MurLabyrinthe mur in MurLabyrinthe.liste) {
                mur.fermer();
            }
        }
    }
    public static void demandeSortie(string sortie) {
    }
    public static void demandeOuverture(string ouverture) {
    }
    static private void ouvrirAccesLabyrinthe() {
    }
    static private void ouvrirAccesCouloir() {
        fermerLabyrinthe(false);
    }
    /// <summary>
    /// Each unpaused call takes one second off: 1:00 becomes 0:59 and 0:05 becomes 0:04. Once both
    /// reach zero, the next call closes the labyrinthe and keeps 0:00. The display is refreshed on
    /// every unpaused call.
    /// </summary>
    public static void clef_loop() {
        if (!VarG.modePause) {
            if (secondesRestantes > 0 || minutesRestantes > 0) {
                if (secondesRestantes > 0) {
                    secondesRestantes--;
                } else {
                    minutesRestantes--;
                    secondesRestantes = 59;
                }
            } else {
                fermerLabyrinthe();
                minutesRestantes = 0;
                secondesRestantes = 0;
            }
            ActionsF.carthageElementZoom.updateTimerClef();
        }
    }
    public static void carthageState_loop() {
    }
}
