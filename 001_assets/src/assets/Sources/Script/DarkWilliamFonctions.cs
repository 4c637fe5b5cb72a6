using UnityEngine;

// William xanatifié : ajouté à la scène par GameScene, rien ne l'appelle encore
public class DarkWilliamFonctions : MonoBehaviour
{
}
