// Stand-in for the Unity engine: Input, touches, mouse, keys and sensors as state the host or a test sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    /// <summary>
    /// Only a few KeyCode members are defined here; Unity's enum has many more, with these same
    /// values.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        KeypadEnter = 271,
        Mouse0 = 323,
        Mouse1 = 324
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public sealed class Gyroscope
    {
        public bool enabled { get; set; }
        public float updateInterval { get; set; }
        public Vector3 rotationRate { get; set; }
        public Vector3 gravity { get; set; }
        public Quaternion attitude { get; set; }
    }

    public static class Input
    {
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> KeysUp = new HashSet<KeyCode>();
        public static readonly bool[] MouseButtons = new bool[3];
        public static readonly bool[] MouseButtonsDown = new bool[3];
        public static readonly bool[] MouseButtonsUp = new bool[3];

        public static Touch[] touches { get { return Touches.ToArray(); } }
        public static int touchCount { get { return Touches.Count; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static Gyroscope gyro { get; } = new Gyroscope();
        /// <summary>
        /// In Unity anyKey also counts held mouse buttons; here it reads only KeysHeld, so
        /// MouseButtons is not consulted.
        /// </summary>
        public static bool anyKey { get { return KeysHeld.Count > 0; } }
        public static bool anyKeyDown { get { return KeysDown.Count > 0; } }

        // Keys and buttons pressed or released this frame are cleared at the end of each frame.
        internal static void EndFrame()
        {
            KeysDown.Clear();
            KeysUp.Clear();
            Array.Clear(MouseButtonsDown, 0, 3);
            Array.Clear(MouseButtonsUp, 0, 3);
        }

        public static Touch GetTouch(int index) { return Touches[index]; }
        public static bool GetKey(KeyCode key) { return KeysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return KeysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return KeysUp.Contains(key); }
        public static bool GetMouseButton(int button) { return MouseButtons[button]; }
        public static bool GetMouseButtonDown(int button) { return MouseButtonsDown[button]; }
        public static bool GetMouseButtonUp(int button) { return MouseButtonsUp[button]; }
    }
}
