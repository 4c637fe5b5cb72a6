/*
 * Call activates the object and restarts polymorphieAnm; changeIMG swaps cg's image; terminer
 * hides it.
 */
using UnityEngine;

public class EffetPolymorphie : MonoBehaviour {
    public CarteGraph cg;
    public Animator anm;
    public void Call() {
        this.gameObject.SetActive(true);
        anm.Play("polymorphieAnm", -1, 0);
    }
    public void changeIMG() {
        cg.changerIMG();
    }
    public void terminer() {
        this.gameObject.SetActive(false);
    }
}
