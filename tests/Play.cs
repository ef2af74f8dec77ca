// Drives the player's host the way the player does, one input line at a time, with the scripts'
// static state set back to its start before each test. The engine state is static, so the tests
// run one at a time.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Host host;
    readonly StringWriter log = new StringWriter();

    protected Play()
    {
        Console.SetError(log);
        foreach (var t in new[] { typeof(Timer), typeof(NewBehaviourScript), typeof(Touching) })
            foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                f.SetValue(null, null);
        TANK.money = 1000;
    }

    protected void Start(string scene) => host = new Host(scene);

    protected void Run(params string[] lines)
    {
        foreach (var line in lines) host.Run(line);
    }

    // No script threw, as the engine logs it.
    protected void NoErrors() => Xunit.Assert.DoesNotContain("Exception", log.ToString());

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static Vector3 At(string name) => Find(name).transform.position;
    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<TMPro.TMP_Text>(name).text;
    protected static string Sprite(string slot) =>
        PlayerLoop.Objects.First(o => o.name == slot).GetComponent<UnityEngine.UI.Image>().sprite?.name;

    // Escape shows the pause panel, Further hides it, Menu loads the menu.
    protected void PauseFurtherAndMenu()
    {
        Run("press Escape");
        Xunit.Assert.NotNull(Find("PausePanel"));
        Run("click Further");
        Xunit.Assert.Null(Find("PausePanel"));
        Run("press Escape", "click Menu");
        Xunit.Assert.Contains("scene: menu", Host.Screen());
    }

    protected static string Line(string name) => Host.Screen().FirstOrDefault(l => l.StartsWith(name + " ("));
}
