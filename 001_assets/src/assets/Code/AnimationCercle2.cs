/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using UnityEngine.UI;
using UnityEngine;

public class AnimationCercle2 : MonoBehaviour {
}
