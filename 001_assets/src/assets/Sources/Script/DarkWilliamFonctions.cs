using UnityEngine;

// William xanatifié : ajouté à la scène par GameScene
public class DarkWilliamFonctions : MonoBehaviour
{
}
