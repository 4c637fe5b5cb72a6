using System.Collections.Generic;
using UnityEngine;

// Une créature unique de xana (méduse, gardien, kolosse, kalamar) et le compte de ses apparitions dans la partie
public class CreatureUnique : MonoBehaviour
{
	public static List<CreatureUnique> liste = new List<CreatureUnique>();

	public int compteur;

	/// <summary>
	/// Instances are added in Awake, and this class never removes them from the static list.
	/// </summary>
	void Awake()
	{
		liste.Add(this);
	}

	public void razCompteur()
	{
		compteur = 0;
	}
}
