// The scenes, built in code as a level designer lays them out in the editor: objects, their
// components, and every field that a script reads wired.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Scenes
{
    /// <summary>
    /// Build indices 0 to 2 get their names and builders. Host calls this before LoadScene("menu"),
    /// which looks the name up and only logs "couldn't be loaded" for a name not yet registered.
    /// SceneManager.Apply later runs the chosen builder at the end of a frame.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register(0, "menu", Menu);
        SceneManager.Register(1, "project", Shop);
        SceneManager.Register(2, "SampleScene", Sample);
    }

    static void Menu()
    {
        // Hidden clears activeSelf only, so the panel is left out of Host.Screen and
        // GameObject.Find until a script activates it.
        var main = Obj("MainMenu").AddComponent<MainMenu>();
        main.PanelOb = Hidden(Obj("OptionsPanel"));
        // Each button is an object whose Wiring.click holds a delegate bound to this MainMenu
        // instance; the input line "click Start" finds the object by name and calls that delegate.
        Button("Start", main.StartGame);
        Button("Options", main.Options);
        Button("Exit", main.ExitGame);
        var music = Obj("Music");
        var player = music.AddComponent<music>();
        player.audioSource = music.AddComponent<AudioSource>();
        player.soundClip = new AudioClip { name = "theme" };
        music.AddComponent<PersistentObject>();
    }

    // The shop. The player stands at the origin facing the shelf (+z), the kassa between them; the
    // customer waits at its point off to the right, and a passer-by walks a ring behind the shop.
    static void Shop()
    {
        Box("Ground", V(0, -0.5f, 0), V(100, 1, 100), "Ground");
        var player = Box("Player", V(0, 1, 0), V(1, 2, 1), body: true);
        var tank = player.AddComponent<TANK>();
        var inventory = player.AddComponent<Inventory>();
        player.AddComponent<cursor>();
        player.AddComponent<Animation>();
        var walk = player.AddComponent<animCheck>();
        (walk.animation1, walk.animation2) = (new AnimationClip { name = "walk" }, new AnimationClip { name = "idle" });
        player.AddComponent<AudioSource>();
        // Obj sets the parent before the position, so the given point is a world position: with
        // the player at (0, 1, 0) and no rotation, the head's localPosition comes out as (0, 0.6,
        // 0).
        tank.head = Obj("Head", V(0, 1.6f, 0), player);
        (tank.Sound, tank.Sound2) = (new AudioClip { name = "buy" }, new AudioClip { name = "no-money" });
        tank.textObject = Label("PriceText");

        Box("Shelf", V(0, 0.7f, 6), V(12, 1.4f, 1));
        var sold = Obj("Sold", V(-8, 0.5f, 3)).transform;
        var store = Obj("Store", V(8, 10.5f, 3));
        // Every gun is a tagged box with a Rigidbody and the script for its kind. A prefab glock
        // or kalash also gets a kassa whose ak and glock both point at the gun itself. Instantiate
        // re-points fields that refer inside the copied hierarchy, so a spawned copy's kassa
        // points at that copy, while Store stays shared.
        GameObject Gun(string kind, Vector3 at, bool prefab)
        {
            var gun = Box(kind, at, V(0.4f, 0.4f, 0.4f), kind, body: true);
            if (kind == "glock") gun.AddComponent<Glock>().emptyObject = sold;
            if (kind == "kalash") gun.AddComponent<Kalash>().emptyObject = sold;
            if (kind == "awp") gun.AddComponent<Awp>().emptyObject = sold;
            if (!prefab) return gun;
            if (kind != "awp")
            {
                var k = gun.AddComponent<kassa>();
                (k.ak, k.glock, k.publicObject) = (gun, gun, store);
            }
            return PlayerLoop.Prefab(gun);
        }
        // The three guns on show stand 2 units apart at x -2, 0 and 2 along the shelf line z 6;
        // they are plain objects, not prefabs.
        Gun("glock", V(-2, 1.6f, 6), false);
        Gun("kalash", V(0, 1.6f, 6), false);
        Gun("awp", V(2, 1.6f, 6), false);
        var (glock, kalash, awp) = (Gun("glock", default, true), Gun("kalash", default, true), Gun("awp", default, true));
        Box("pet", V(4, 1.6f, 6), V(0.4f, 0.4f, 0.4f), "pet");
        var empty = Obj("Empty", V(-4, 1.6f, 6));

        var till = Box("Kassa", V(0, 0.5f, 3), V(2, 1, 1), "kassa");
        till.AddComponent<Touching>();
        var customer = Obj("Customer", V(12, 1, 16));
        customer.AddComponent<NavMeshAgent>();
        customer.AddComponent<Animator>();
        var ai = customer.AddComponent<CustomerAI>();
        (ai.kassa, ai.points[0]) = (till.transform, Obj("CustomerPoint", V(8, 1, 12)));
        var orders = customer.AddComponent<NewBehaviourScript>();
        orders.Object = Obj("Counter", V(0, 1, 4));
        orders.Text = Label("OrderText");
        orders.textObject = Label("CustomerText");
        orders.Panel = Hidden(Obj("SalePanel"));
        // SaleText is a child of SalePanel, so while the panel is hidden the label is inactive in
        // the hierarchy and is neither listed nor found, whatever its own activeSelf.
        orders.Text21 = Label("SaleText", orders.Panel);
        orders.Ppanel = Hidden(Obj("Ppanel"));

        var passerby = Obj("Passerby", V(0, 1, 50));
        passerby.AddComponent<NavMeshAgent>();
        var patrol = passerby.AddComponent<PatrolAgent>();
        // Fields point1 to point10 are set by reflection on a ring of radius 20 around (0, 1, 30),
        // 36 degrees apart: i = 1 gives about (11.8, 1, 46.2), i = 5 about (0, 1, 10), and i = 10
        // about (0, 1, 50), the passer-by's own start. A missing field makes GetField return null
        // and SetValue throw.
        for (var i = 1; i <= 10; i++)
            typeof(PatrolAgent).GetField("point" + i).SetValue(patrol,
                Obj("Point" + i, V(20 * MathF.Sin(i * MathF.PI / 5), 1, 30 + 20 * MathF.Cos(i * MathF.PI / 5))).transform);

        // The timer lives on the TimerText label's object; Serialized sets its private delta field
        // to 1 and finds only non-public instance fields.
        var timer = Label("TimerText").gameObject.AddComponent<Timer>();
        Serialized(timer, "delta", 1);
        (timer.Panel, timer.panel, timer.panel2) = (Hidden(Obj("BrokePanel")), Hidden(Obj("LosePanel")), Hidden(Obj("WinPanel")));
        (timer.AkSpawnPoint, timer.GlockSpawnPoint, timer.AwpSpawnPoint, timer.Empty) = (kalash.transform, glock.transform, awp.transform, empty.transform);
        var money = Label("Money");
        money.gameObject.AddComponent<Text>().Text21 = money;

        (inventory.glock, inventory.Ak47Sprite, inventory.AwpSprite) = Sprites();
        (inventory.glockObj, inventory.ak47Obj, inventory.awpObj) = (glock.transform, kalash.transform, awp.transform);
        (inventory.inventoryPanel, inventory.bufferSprite) = Slots(inventory.items, inventory.DragItem, inventory.itemDetect);

        var pause = Obj("Pause");
        var menu = pause.AddComponent<vMenu>();
        menu.Panel = PausePanel(menu.Further, menu.StartGame);
        Button("Restart", pause.AddComponent<LevelRestarter>().Restart, menu.Panel);
        Obj("Opener").AddComponent<PanelOpener>().Panel = Hidden(Obj("OpenerPanel"));
    }

    // The sample level: the player faces a table with a gun, two coins beside it; an enemy patrols
    // to the right (+x) and a bot to the left, each catching the player that comes near.
    static void Sample()
    {
        Box("Ground", V(0, -0.5f, 0), V(100, 1, 100), "Ground");
        var player = Box("Player", V(0, 1, 0), V(1, 2, 1), body: true);
        player.AddComponent<MouseLookMover>().head = Obj("Head", V(0, 1.6f, 0), player);
        Box("Coin1", V(-1.5f, 1.6f, 3), V(0.4f, 0.4f, 0.4f), "coin");
        Box("Coin2", V(1.5f, 1.6f, 3), V(0.4f, 0.4f, 0.4f), "coin");
        Box("Table", V(0, 0.7f, 4), V(1, 1.4f, 1));
        Box("gun", V(0, 1.6f, 4), V(0.4f, 0.4f, 0.4f), "gun", body: true);

        // Three points per walker: (x, 1, -5), (x, 1, 10) and (1.5x, 1, 2), so x = 20 puts the
        // third point at (30, 1, 2) and x = -20 at (-30, 1, 2).
        GameObject[] Points(string name, float x) => new[]
        {
            Obj(name + "Point1", V(x, 1, -5)), Obj(name + "Point2", V(x, 1, 10)), Obj(name + "Point3", V(x * 1.5f, 1, 2)),
        };
        var enemy = Obj("Enemy", V(20, 1, 0));
        enemy.AddComponent<NavMeshAgent>();
        var chaser = enemy.AddComponent<EnemyChaser>();
        (chaser.points, chaser.rass, chaser.rass2) = (Points("Enemy", 20), 2, 8);
        var bot = Obj("Bot", V(-20, 1, 0));
        bot.AddComponent<NavMeshAgent>();
        var patrol = bot.AddComponent<PatrolBot>();
        (patrol.points, patrol.rass, patrol.rass2) = (Points("Bot", -20), 2, 8);

        var inventory = Obj("Inventory", V(0, 1, 1)).AddComponent<inventory1>();
        (inventory.glock, inventory.ak47, inventory.awp) = Sprites();
        // The three gun prefabs share the tag "gun" and differ only by name; their transforms are
        // collected in the order glock, ak47, awp that the tuple below relies on.
        var guns = new[] { "glock", "ak47", "awp" }.Select(n => PlayerLoop.Prefab(Box(n, default, V(0.4f, 0.4f, 0.4f), "gun", body: true)).transform).ToList();
        (inventory.glockObj, inventory.ak47Obj, inventory.awpObj) = (guns[0], guns[1], guns[2]);
        (inventory.inventoryPanel, inventory.bufferSprite) = Slots(inventory.items, inventory.DragItem, inventory.itemDetect);

        Serialized(Label("TimerText").gameObject.AddComponent<MonoBehaviour1>(), "delta", 1);
        var menu = Obj("Pause").AddComponent<vmenudsa>();
        menu.Panel = PausePanel(menu.Further, menu.StartGame);
    }

    /// <summary>
    /// The panel and its two child buttons start hidden, so until a script shows it, "click
    /// Further" finds no object and Host answers that nothing is shown.
    /// </summary>
    static GameObject PausePanel(Action further, Action menu)
    {
        var panel = Hidden(Obj("PausePanel"));
        Button("Further", further, panel);
        Button("Menu", menu, panel);
        return panel;
    }

    static (Sprite, Sprite, Sprite) Sprites() =>
        (new Sprite { name = "glock" }, new Sprite { name = "ak47" }, new Sprite { name = "awp" });

    // The inventory panel, hidden, with nine slots and "trash" wired as EventTriggers, and the
    // carried sprite, hidden.
    static (GameObject panel, GameObject carried) Slots(GameObject[] items, Action<GameObject> drag, Action<GameObject> over)
    {
        // The slots are written into the caller's items array, one per element, so its length sets
        // the slot count. Each slot gets an Image and a Wiring whose drag and over call back with
        // that slot, captured per iteration because slot is declared inside the loop.
        var panel = Hidden(Obj("InventoryPanel"));
        for (var i = 0; i < items.Length; i++)
        {
            var slot = items[i] = Obj("Slot" + (i + 1), default, panel);
            slot.AddComponent<Image>();
            var wiring = slot.AddComponent<Wiring>();
            (wiring.drag, wiring.over) = (() => drag(slot), () => over(slot));
        }
        // trash is wired for over only, so "drag trash" finds no action and Host reports nothing
        // shown.
        var trash = Obj("trash", default, panel);
        trash.AddComponent<Wiring>().over = () => over(trash);
        // The carried sprite is a top-level object, not a child of the panel, so its visibility
        // does not depend on the panel's.
        var carried = Hidden(Obj("Carried"));
        carried.AddComponent<Image>();
        return (panel, carried);
    }

    static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);

    static GameObject Obj(string name, Vector3 at = default, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.SetParent(parent?.transform);
        o.transform.position = at;
        return o;
    }

    static GameObject Box(string name, Vector3 at, Vector3 size, string tag = "Untagged", bool body = false)
    {
        var o = Obj(name, at);
        o.tag = tag;
        o.AddComponent<Collider>().size = size;
        if (body) o.AddComponent<Rigidbody>();
        return o;
    }

    /// <summary>
    /// A label's text starts unset, which Host.Screen shows as empty quotes until a script writes
    /// it.
    /// </summary>
    static TMP_Text Label(string name, GameObject parent = null) => Obj(name, default, parent).AddComponent<TMP_Text>();

    static GameObject Hidden(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    static void Button(string name, Action click, GameObject parent = null) =>
        Obj(name, default, parent).AddComponent<Wiring>().click = click;

    // Sets a private [SerializeField] field, as Unity's serializer does.
    static void Serialized(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
