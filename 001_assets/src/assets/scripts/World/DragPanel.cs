using UnityEngine;

//fenêtre que l'on déplace en la glissant à la souris (désactivé pour celles qui ne doivent pas bouger); le lecteur ne glisse rien
public class DragPanel : MonoBehaviour{
}
