/*
 * Holds two Animators, and animEnd relays straight to ActionsF.climSc.animEnd.
 */
using UnityEngine;

public class FClimScPrefab : FContentPrefab {

    public Animator lumiere;
    public Animator mainAnim = null;

    public void animEnd()
    {
        ActionsF.climSc.animEnd();
    }
}
