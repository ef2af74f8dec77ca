// The host's part for the scripts: it builds a scene, turns input lines into frames, and reads what
// the screen shows as text lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// What the scene wires to a UI element's events: a Button's OnClick, and an EventTrigger's pointer
// down (drag) and pointer enter (over).
public class Wiring : Component
{
    public Action click, drag, over;
}

public class Host
{
    List<string> screen = new List<string>();
    readonly List<KeyCode> releaseNext = new List<KeyCode>();
    public bool Ended { get; private set; }

    public Host(string scene)
    {
        PlayerLoop.Reset();
        Scenes.Register();
        Application.quitting += () => Ended = true;
        SceneManager.LoadScene(scene);
        PlayerLoop.Frame(); // loads the scene at its end
        PlayerLoop.Frame(); // the scene's first frame
    }

    // Runs one input line, a frame (or, for wait, many); returns the screen lines that changed.
    public List<string> Run(string line)
    {
        releaseNext.ForEach(Input.KeyUp);
        releaseNext.Clear();
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (w[0])
            {
                case "press": Input.KeyDown(Key(w[1])); releaseNext.Add(Key(w[1])); break;
                case "down": Input.KeyDown(Key(w[1])); break;
                case "up": Input.KeyUp(Key(w[1])); break;
                case "mouse": Input.MoveMouse(Number(w[1]), Number(w[2])); break;
                case "release": Input.MouseButtonUp((int)Number(w[1])); break;
                case "send":
                    var receiver = GameObject.Find(w[1]);
                    if (receiver == null) return new List<string> { "? no object " + w[1] };
                    receiver.SendMessage(w[2]);
                    break;
                case "click": case "drag": case "over":
                    var wiring = GameObject.Find(w[1])?.GetComponent<Wiring>();
                    var act = w[0] == "click" ? wiring?.click : w[0] == "drag" ? wiring?.drag : wiring?.over;
                    if (act == null) return new List<string> { "? nothing shown to " + w[0] + ": " + w[1] };
                    act();
                    break;
                case "wait":
                    for (var i = (int)Math.Round(Number(w[1]) * 50); i > 1; i--) PlayerLoop.Frame();
                    break;
                default: return new List<string> { "? " + line };
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            return new List<string> { "? " + line };
        }
        PlayerLoop.Frame();
        return Changes();
    }

    static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // The screen lines that went away ("- ") and came or changed ("+ ") since the last call.
    public List<string> Changes()
    {
        var now = Screen();
        var gone = new List<string>(screen);
        var added = new List<string>(now);
        now.ForEach(l => gone.Remove(l));
        screen.ForEach(l => added.Remove(l));
        screen = now;
        return gone.Select(l => "- " + l).Concat(added.Select(l => "+ " + l)).ToList();
    }

    // A line for each active object: name, position, and its text, sprite and what it plays; then
    // the OnGUI boxes, the cursor and the scene.
    public static List<string> Screen()
    {
        string F(float v) => (Math.Round(v, 1) + 0.0).ToString("0.0", CultureInfo.InvariantCulture);
        var lines = new List<string>();
        foreach (var o in PlayerLoop.Objects.Where(o => o.activeInHierarchy))
        {
            var p = o.transform.position;
            var s = $"{o.name} ({F(p.x)}, {F(p.y)}, {F(p.z)})";
            var text = o.GetComponent<TMP_Text>();
            if (text != null) s += $" \"{text.text}\"";
            var image = o.GetComponent<Image>();
            if (image != null && image.sprite != null) s += " sprite " + image.sprite.name;
            foreach (var clip in o.GetComponent<AudioSource>()?.Sounding() ?? Enumerable.Empty<AudioClip>()) s += " plays " + clip.name;
            var anim = o.GetComponent<Animation>();
            if (anim != null && anim.playing != null) s += " plays " + anim.playing.name;
            lines.Add(s);
        }
        lines.AddRange(GUI.boxes.Select(b => "box: " + b));
        lines.Add("cursor: " + (UnityEngine.Screen.lockCursor ? "locked" : "free") + ", " + (Cursor.visible ? "shown" : "hidden"));
        lines.Add("scene: " + SceneManager.GetActiveScene().name);
        return lines;
    }
}
