/*
 * Adds a single Animator reference, anim, which defaults to null.
 */
using UnityEngine;

public class FKadikeonPrefab : FContentPrefab {

    public Animator anim = null;	
}
