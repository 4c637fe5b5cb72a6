using UnityEngine;

//fenêtre que l'on déplace en la glissant à la souris (désactivé pour celles qui ne doivent pas bouger)
public class DragPanel : MonoBehaviour{
}
