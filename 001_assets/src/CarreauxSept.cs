/*
 * Plays the "CarreauVoid" or "CarreauComplete" state on every tile animator in the list, or on one
 * animator by index, with an optional bip from the linked audio source.
 */
using System.Collections.Generic;
using UnityEngine;

// This class manages the set of Animators needed for the tile animations.
public class CarreauxSept : MonoBehaviour {
	
	public List<Animator> listeAnimsCarreaux = new List<Animator>();
	public AudioSource relatedAudioSource;
	
	/// <summary>
	/// With withAnim the state starts from normalised time 0 and plays in full; without it the
	/// state jumps to time 1, its end, and no sound plays.
	/// </summary>
	public void Raz(bool withAnim = true)
	{
		foreach(Animator anim in listeAnimsCarreaux)
		{
			if(withAnim)
			{
				anim.Play("CarreauVoid", -1, 0);
				if(relatedAudioSource)
				{
					// The bip is triggered once per animator, so a list of seven tiles plays it
					// seven times in the same frame.
					relatedAudioSource.PlayOneShot(BanqueSonore.Instance.sonConnectLyokoBip);
				}
			}
			else
			{
				anim.Play("CarreauVoid", -1, 1);
			}
		}
	}
	
	public void Complete(bool withAnim = true)
	{
		foreach(Animator anim in listeAnimsCarreaux)
		{   
			if(withAnim)
			{
				anim.Play("CarreauComplete", -1, 0);
				if(relatedAudioSource)
				{
					relatedAudioSource.PlayOneShot(BanqueSonore.Instance.sonConnectLyokoBip);
				}
			}
			else
			{
				anim.Play("CarreauComplete", -1, 1);
			}
		}
	}
	
	/// <summary>
	/// index must lie inside listeAnimsCarreaux, otherwise the list indexer throws.
	/// </summary>
	public void CompleteCarreau(int index)
	{
		listeAnimsCarreaux[index].Play("CarreauComplete", -1, 0);
		if(relatedAudioSource)
		{
			relatedAudioSource.PlayOneShot(BanqueSonore.Instance.sonConnectLyokoBip);
		}
	}
	
	public void RazCarreau(int index)
	{
		listeAnimsCarreaux[index].Play("CarreauVoid", -1, 0);
		if(relatedAudioSource)
		{
			relatedAudioSource.PlayOneShot(BanqueSonore.Instance.sonConnectLyokoBip);
		}
	}
}
