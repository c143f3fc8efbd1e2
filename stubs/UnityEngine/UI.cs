/*
 * Stand-in for the Unity engine, not the engine: the UI components that the game's scripts use,
 * with only the members that they and the start call. Nothing is drawn.
 */
namespace UnityEngine.UI {
    public class RectTransform {
        public Vector2 sizeDelta;
    }

    public class Image : Behaviour {
        public RectTransform rectTransform = new RectTransform();
    }

    public class RawImage : Behaviour {
    }

    public class Text : Behaviour {
        public string text = "";
        public Color color = Color.white;
    }
}
