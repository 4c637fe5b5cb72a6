/*
 * A Unity component whose Start method has an empty body.
 */
using UnityEngine;

using DG.Tweening;

public class BarrehauteT : MonoBehaviour
{
    public void Start()
    {
       
	}
}
