using UnityEngine.EventSystems;

//donne accès au dernier événement de pointeur du module d'entrée
public class StandaloneInputModuleCustom : StandaloneInputModule
{
    public PointerEventData GetLastPointerEventDataPublic(int id)
    {
        return GetLastPointerEventData(id);
    }
}
