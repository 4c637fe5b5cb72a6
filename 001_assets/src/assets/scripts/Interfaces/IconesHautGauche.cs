/*
 * Unity component exposing two assignable button GameObjects, with Start and Update hooks that do
 * nothing.
 */
using DG.Tweening;
using UnityEngine;

public class IconesHautGauche : MonoBehaviour
{
	public GameObject btn01;

	public GameObject btn02;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
