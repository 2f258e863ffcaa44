// Stand-in for the Unity engine's UI, event, scene and serialization modules (UnityEngine.UI,
// UnityEngine.EventSystems, UnityEngine.SceneManagement, UnityEngine.Serialization): only what
// src/ calls. UI parts hold their state for the host to show; nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        /// <summary>The host's hook: called whenever a Text's text changes, to show it.</summary>
        public static Action<Text> changed;
        string value = "";
        public Color color;

        public string text
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                changed?.Invoke(this);
            }
        }
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The host's hook: builds the named scene when it loads.</summary>
        public static Action<string> sceneBuilder;

        /// <summary>At the end of the frame every object goes and the host builds the scene.</summary>
        public static void LoadScene(string sceneName) => PlayerLoop.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.Serialization
{
    // src/ only names this namespace.
    sealed class FormerlySerializedAs { }
}
