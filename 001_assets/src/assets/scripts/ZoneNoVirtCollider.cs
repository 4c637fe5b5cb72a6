/*
 * Sets isColliding while the collider of GameScene.LguideTesteurVirt is inside this trigger; other
 * colliders are ignored.
 */
using UnityEngine;

public class ZoneNoVirtCollider : MonoBehaviour {
    public bool isColliding = false;

    void OnTriggerEnter(Collider other) {
        if (other == GameScene.LguideTesteurVirt.GetComponent<Collider>()) {
            isColliding = true;
        }
    }

    void OnTriggerExit(Collider other) {
        if (other == GameScene.LguideTesteurVirt.GetComponent<Collider>()) {
            isColliding = false;
        }
    }
}
