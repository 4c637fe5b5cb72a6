using UnityEngine;

//pivot de la caméra d'un combat, placé sous la zone de combat
public class PivotCam : MonoBehaviour
{
    public Camera camN;
}
