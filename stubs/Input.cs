// Stand-in for Unity's input (UnityEngine.Input, Touch, Event): the host sets the mouse and the
// keys held before each frame; the game reads presses and releases as Unity reports them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27, Mouse0 = 323 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum EventType { MouseDown, MouseUp, MouseDrag, Repaint }

    public class Event
    {
        public static Event current;
        public EventType type;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        static Vector3 mouseBefore;

        /// <summary>The host holds a key (or mouse button 0 as KeyCode.Mouse0) down or lets it go.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key); else held.Remove(key);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldBefore.Contains(key);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        internal static EventType FrameEvent()
        {
            if (GetMouseButtonDown(0)) return EventType.MouseDown;
            if (GetMouseButtonUp(0)) return EventType.MouseUp;
            bool moved = mousePosition.x != mouseBefore.x || mousePosition.y != mouseBefore.y;
            return GetKey(KeyCode.Mouse0) && moved ? EventType.MouseDrag : EventType.Repaint;
        }

        internal static void EndFrame()
        {
            heldBefore = new HashSet<KeyCode>(held);
            mouseBefore = mousePosition;
        }
    }
}
