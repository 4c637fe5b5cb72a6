using UnityEngine;

// Filtre plein écran des changements de scène: couvre l'écran (animation), puis mène à la destination
public class FiltreTransition : MonoBehaviour {

    TransitionType transitionEnCours;

    // avec attendreXana, l'animation de fin de partie de la caméra appelle endXana
    public void lancer(TransitionType type, bool attendreXana = false) {
        transitionEnCours = type;
        if (!attendreXana) {
            couvrir("FiltreTransitionLancer");
        }
    }

    public void endXana(TransitionType type) {
        transitionEnCours = type;
        couvrir("FiltreTransitionXana");
    }

    void couvrir(string clip) {
        gameObject.SetActive(true);
        GetComponent<Animator>().Play(clip, -1, 0f);
    }

    // événement de fin de FiltreTransitionLancer / FiltreTransitionXana: l'écran est couvert
    public void filtreFerme() {
        complete(transitionEnCours);
    }

    public void complete(TransitionType type) {
        switch (type) {
            case TransitionType.initMenu:
                gameObject.SetActive(true);
                GetComponent<Animator>().Play("FiltreTransitionInitMenu", -1, 0f);
                break;
            case TransitionType.menuToGame:
                MenuBase.AfterFilter("GameScene");
                break;
            case TransitionType.gameToMenu:
                GameScene.filtreEndTransition(false);
                break;
            case TransitionType.gameToResultWin:
                GameScene.filtreEndTransition(true, true);
                break;
            case TransitionType.gameToResultGameOver:
                GameScene.filtreEndTransition(true, false);
                break;
        }
    }

    // événement de fin de FiltreTransitionInitMenu: le menu est découvert
    public void filtreOuvert() {
        gameObject.SetActive(false);
    }
}
