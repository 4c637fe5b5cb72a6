/*
 * Defines an empty Unity component that declares no fields or methods at all.
 */
using UnityEngine;

public class Filtrebloqueur : MonoBehaviour 
{
}
