using UnityEngine;

// Les tableaux bleus de la transition (animés par leur Animator)
public class TableauxBleus : MonoBehaviour
{
}
