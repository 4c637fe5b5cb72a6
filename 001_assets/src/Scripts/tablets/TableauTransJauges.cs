using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Les tableaux de jauges de la transition : ils se remplissent un à un
public class TableauTransJauges : MonoBehaviour
{
	public List<Image> jauges;

	public void Raz()
	{
		foreach (Image j in jauges)
		{
			j.fillAmount = 0f;
		}
	}

	IEnumerator AnimationTableaux()
	{
		foreach (Image j in jauges)
		{
			while (j.fillAmount < 1f)
			{
				j.fillAmount = Mathf.Min(1f, j.fillAmount + Time.deltaTime * 4f);
				yield return null;
			}
		}
	}
}
