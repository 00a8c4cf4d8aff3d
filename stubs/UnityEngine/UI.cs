// Stand-in for the game engine's UI and event system: buttons, images, texts and input fields
// that keep their values; nothing is drawn. A click comes from the start (Engine.Click).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
        }
    }

    public class Image : Behaviour
    {
        float fill = 1;

        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1);

        public float fillAmount
        {
            get => fill;
            set => fill = value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public void SetNativeSize() { }
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>There is always one event system; the start's clicks select the clicked button.</summary>
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}
