using UnityEngine;
using UnityEngine.EventSystems;

//fenêtre que l'on déplace en la glissant à la souris (désactivé pour celles qui ne doivent pas bouger)
public class DragPanel : MonoBehaviour, IDragHandler{
    public void OnDrag(PointerEventData data){
        transform.localPosition += (Vector3)data.delta;
    }
}
