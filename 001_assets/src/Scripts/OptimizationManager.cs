using UnityEngine;

// Réglages coûteux selon les options: flou de mouvement de la carte virtuelle, rendu des LyokoGuides
public class OptimizationManager : MonoBehaviour {

    public Behaviour motionBlur; // effet de flou de mouvement de la caméra de la carte virtuelle

    public void testAddMotionBlur() {
        motionBlur.enabled = SavedPreferences.motionBlur.currentValue == 1;
    }

    // qualité la plus basse: pas de ligne sous les LyokoGuides
    public static void LyokoGuideToOptim(LyokoGuide lg) {
        lg.lineR.enabled = SavedPreferences.quality.currentValue > 0;
    }
}
