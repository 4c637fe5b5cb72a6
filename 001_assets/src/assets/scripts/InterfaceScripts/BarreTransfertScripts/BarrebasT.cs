/*
 * Empty MonoBehaviour; it only gives a component type to attach.
 */
using UnityEngine;

using DG.Tweening;

public class BarrebasT : MonoBehaviour
{
}
