using UnityEngine;

// Vitesse du jeu: 0 en pause, normale sinon
public static class GameSpeedControl {

    public static void initialisation() {
        ResetSpeed();
    }

    public static void ResetSpeed() {
        AdjustSpeed(1f);
    }

    public static void AdjustSpeed(float vitesse) {
        Time.timeScale = vitesse;
    }
}
