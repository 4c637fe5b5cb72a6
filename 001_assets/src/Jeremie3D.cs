using UnityEngine;

//Jérémie en 3D du journal, dont le visage s'anime pendant qu'il parle
public class Jeremie3D : MonoBehaviour {
	/// <summary>
	/// The face animator, played while Jérémie speaks in the journal.
	/// </summary>
	public Animator head;
}
