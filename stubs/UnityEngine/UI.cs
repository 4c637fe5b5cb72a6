// Stand-in for UnityEngine.UI, UnityEngine.Events and UnityEngine.EventSystems: UI components that keep their state
// (texts, images, input fields with their focus, buttons with their listeners), and the pointer events a click sends.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public Material material;
        public bool IsActive() { return isActiveAndEnabled; }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1f;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class RawImage : Graphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        /// <summary>
        /// Unity's Select hands the object to EventSystem.current.SetSelectedGameObject; this stub
        /// keeps no selected object and only takes the focus from every other input field.
        /// </summary>
        public virtual void Select() { EventSystem.Select(gameObject); }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        /// <summary>
        /// Any pointer button invokes onClick here, while Unity's Button ignores all but the left
        /// button.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) { if (interactable && isActiveAndEnabled) onClick.Invoke(); }
    }

    public class Scrollbar : Selectable { }

    public class InputField : Selectable
    {
        public string text = "";
        bool focused;

        public bool isFocused { get { return focused && isActiveAndEnabled; } }
        public void ActivateInputField() { focused = true; EventSystem.Select(gameObject); }
        public void DeactivateInputField() { focused = false; }
        public override void Select() { base.Select(); focused = true; }
        /// <summary>
        /// Both do nothing in this stub, whereas Unity moves the caret to the text's end or start
        /// and extends the selection when shift is true.
        /// </summary>
        public void MoveTextEnd(bool shift) { }
        public void MoveTextStart(bool shift) { }

        /// <summary>The focused field, where the player's typed text goes.</summary>
        public static InputField Focused()
        {
            foreach (InputField f in Object.FindObjectsOfType<InputField>()) if (f.isFocused) return f;
            return null;
        }
        public void Type(string typed)
        {
            text += typed;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
    public class PointerEventData : BaseEventData
    {
        public GameObject pointerEnter;
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }

    public class EventSystem : Behaviour
    {
        public static EventSystem current { get { return Object.FindObjectOfType<EventSystem>(); } }
        internal static void Select(GameObject go)
        {
            foreach (UI.InputField f in Object.FindObjectsOfType<UI.InputField>()) if (f.gameObject != go) f.DeactivateInputField();
        }

        /// <summary>A pointer click as the player makes it: enter, click (handlers and OnMouseDown/OnMouseUp), exit.</summary>
        public static void Click(GameObject target)
        {
            var data = new PointerEventData { pointerEnter = target };
            foreach (IPointerEnterHandler h in target.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(data);
            foreach (IPointerClickHandler h in target.GetComponents<IPointerClickHandler>()) h.OnPointerClick(data);
            target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            target.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
            foreach (IPointerExitHandler h in target.GetComponents<IPointerExitHandler>()) h.OnPointerExit(data);
        }
    }

    public class BaseInputModule : Behaviour { }
    public class PointerInputModule : BaseInputModule
    {
        // The player's pointer has no last event: it clicks objects through EventSystem.Click.
        protected PointerEventData GetLastPointerEventData(int id) { return null; }
    }
    public class StandaloneInputModule : PointerInputModule { }

    public class EventTrigger : Behaviour { }
}
