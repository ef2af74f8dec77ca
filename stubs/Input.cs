// A plain stand-in for Unity's engine: input that the player sets each frame, the clock, the cursor,
// the log, OnGUI boxes and quitting.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, D, E, L, P, Q, S, T, W, Space, Escape }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly HashSet<int> buttonsUp = new HashSet<int>();
        static float mouseX, mouseY;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);

        // "Mouse X" and "Mouse Y" are this frame's mouse motion; "Horizontal" and "Vertical" are
        // -1, 0 or 1 from the held A/D and S/W keys.
        public static float GetAxis(string axisName) => axisName switch
        {
            "Mouse X" => mouseX,
            "Mouse Y" => mouseY,
            "Horizontal" => (held.Contains(KeyCode.D) ? 1 : 0) - (held.Contains(KeyCode.A) ? 1 : 0),
            "Vertical" => (held.Contains(KeyCode.W) ? 1 : 0) - (held.Contains(KeyCode.S) ? 1 : 0),
            _ => 0,
        };

        /// <summary>
        /// Here GetAxisRaw equals GetAxis; in Unity, GetAxis smooths the keyboard axes over several
        /// frames, and only GetAxisRaw jumps straight to -1, 0 or 1.
        /// </summary>
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);

        // The player's side: what happens in the coming frame.
        public static void KeyDown(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void KeyUp(KeyCode key) { if (held.Remove(key)) up.Add(key); }
        public static void MouseButtonUp(int button) => buttonsUp.Add(button);

        public static void MoveMouse(float dx, float dy)
        {
            (mouseX, mouseY) = (dx, dy);
            mousePosition += new Vector3(dx, dy, 0);
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            buttonsUp.Clear();
            mouseX = mouseY = 0;
        }

        internal static void Reset()
        {
            EndFrame();
            held.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts a fixed 0.02 s here, unlike Unity, where deltaTime is the measured
        /// frame time; so Host's "wait 1" runs 50 frames.
        /// </summary>
        public static float deltaTime => fixedDeltaTime;
        public static float fixedDeltaTime => 0.02f;
        public static int frameCount { get; internal set; }
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
        internal static void Reset() => quitting = null;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class GUI
    {
        public static readonly List<string> boxes = new List<string>();
        public static void Box(Rect position, string text) => boxes.Add(text);
    }
}
