/*
 * Base Unity component carrying an element type and two name strings, nom and nomTraduit, both
 * "SANSNOM" until set. Its four raycast mouse hooks are empty virtual methods that subclasses may
 * override.
 */
using UnityEngine;

public class LyokoElement : MonoBehaviour
{
	public ElementTypes elementType;

	public string nom = "SANSNOM";

	public string nomTraduit = "SANSNOM";

	public virtual void OnMouseDownRaycast()
	{
	}

	public virtual void OnMouseUpRaycast()
	{
	}

	public virtual void OnMouseOverRaycast()
	{
	}

	public virtual void OnMouseExitRaycast()
	{
	}
}
