using UnityEngine;

/// <summary>
/// Defines a MonoBehaviour that adds no fields or behaviour of its own.
/// </summary>
public class CarteGraphDos : MonoBehaviour {
}
