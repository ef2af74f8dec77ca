// The scenes, built in code as a level designer lays them out in the editor: objects, their
// components, and every field that a script reads wired.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    public static void Register()
    {
        SceneManager.Register(0, "menu", Menu);
        SceneManager.Register(1, "project", () => { });
    }

    static void Menu()
    {
        var main = Obj("MainMenu").AddComponent<MainMenu>();
        main.PanelOb = Hidden(Obj("OptionsPanel"));
        Button("Start", main.StartGame);
        Button("Options", main.Options);
        Button("Exit", main.ExitGame);
        var music = Obj("Music");
        var player = music.AddComponent<music>();
        player.audioSource = music.AddComponent<AudioSource>();
        player.soundClip = new AudioClip { name = "theme" };
        music.AddComponent<PersistentObject>();
    }

    static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);

    static GameObject Obj(string name, Vector3 at = default, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.SetParent(parent?.transform);
        o.transform.position = at;
        return o;
    }

    static GameObject Hidden(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    static GameObject Button(string name, Action click, GameObject parent = null)
    {
        var o = Obj(name, default, parent);
        o.AddComponent<Wiring>().click = click;
        return o;
    }

    // Sets a private [SerializeField] field, as Unity's serializer does.
    static void Serialized(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
