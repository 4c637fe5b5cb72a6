/*
 * Defines an empty Unity component with no fields, methods or behaviour of its own.
 */
using System.Xml.Serialization;
using UnityEngine;

public class Fichier : MonoBehaviour
{
	
}
