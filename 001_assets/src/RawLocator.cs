using UnityEngine;
using UnityEngine.UI;

//localisateur de la carte virtuelle: montre la cible et ses coordonnées, puis signale à la carte la fin de la localisation
public class RawLocator : MonoBehaviour
{
    public GameObject camLocator;
    public Text nomTarget;
    public Text crdX;
    public Text crdZ;
    public Animator anim;
    public Image sigleSecteur;
    public GameObject erreur;

    public void confirmLoc(bool accelere)
    {
        Vector3 crd = ActionsF.carteVirtuelle.CRDLOC_Extract.getXYZloc();
        // Coordinates are floored and padded to four digits. 12.7 gives "0012", and -7.2 floors to
        // -8 and gives "-0008".
        crdX.text = Mathf.FloorToInt(crd.x).ToString("0000");
        crdZ.text = Mathf.FloorToInt(crd.z).ToString("0000");
        erreur.SetActive(false);
        // An accelerated locate runs the animation at three times normal speed.
        anim.speed = accelere ? 3f : 1f;
        // Normalized time 0 restarts the clip even if it is already playing.
        anim.Play("locatorAnm", -1, 0);
    }

    public void razLoc()
    {
        anim.speed = 1f;
        anim.Play("locatorRaz", -1, 0);
        // Clearing the sprite leaves no sector shown until locChangeSectorSigle sets one.
        sigleSecteur.sprite = null;
    }

    public void errorLoc()
    {
        erreur.SetActive(true);
    }

    //fin de l'animation de localisation
    public void locEnded()
    {
        ActionsF.carteVirtuelle.finLOC();
    }

    public void locChangeSectorSigle(string nomSigle)
    {
        sigleSecteur.sprite = SpriteSheet.getByName(GameScene.superscanLocalisateur_sp, nomSigle);
    }
}
