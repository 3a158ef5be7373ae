// Stand-in for the engine's UI and animation components: they hold what the scripts set, so a
// run can read what the screen would show. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Animator : Behaviour
    {
        // The triggers set since the last Rebind, in order.
        [NonSerialized] public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) { triggers.Add(name); }

        public void Rebind() { triggers.Clear(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour { }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
        public float fillAmount = 1;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Scrollbar : MonoBehaviour { }

    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) { listeners.Add(call); }

            public void Invoke()
            {
                foreach (var call in listeners.ToArray()) call();
            }

            // A copied button calls the copies of the components that the original called.
            internal ButtonClickedEvent Copy(Dictionary<Object, Object> map)
            {
                var copy = new ButtonClickedEvent();
                foreach (var call in listeners)
                    copy.listeners.Add(call.Target is Object o && map.TryGetValue(o, out var target)
                        ? (Action)Delegate.CreateDelegate(typeof(Action), target, call.Method) : call);
                return copy;
            }
        }
    }
}
