// Stand-in for the engine's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): images,
// texts and buttons keep their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public bool raycastTarget = true;
        /// <summary>
        /// This stub leaves the image as it is, whereas Unity's SetNativeSize resizes the image to
        /// its sprite's pixel size.
        /// </summary>
        public void SetNativeSize() { }
    }

    public class Text : Behaviour
    {
        public string text = "";
        public float alpha = 1;
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() { foreach (Action call in listeners.ToArray()) call(); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
