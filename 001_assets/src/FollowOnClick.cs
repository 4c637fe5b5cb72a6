using UnityEngine;

//un clic sur l'élément le fait suivre par la caméra de la carte virtuelle
public class FollowOnClick : MonoBehaviour
{
    /// <summary>
    /// Unity sends OnMouseDown only when this object has a collider.
    /// </summary>
    public void OnMouseDown()
    {
        ActionsF.carteVirtuelle.camStrategicRTS.Follow(gameObject);
    }
}
