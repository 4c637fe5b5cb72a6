using UnityEngine;

//objet caché dans la vue 3D: un clic dessus joue le son de l'easter egg
public class EasterEgg3D : MonoBehaviour
{
    public void OnMouseDownRaycast()
    {
        BanqueSonore.Instance.sourceBruitagesMenu.PlayOneShot(BanqueSonore.Instance.sonEasterEggMenuAudioClip);
    }
}
