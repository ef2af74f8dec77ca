/*
 * Each test loads the project scene with money at 1000 and plays the shop through the host: moving
 * and jumping, buying guns, moving them between inventory slots, throwing them onto the kassa, and
 * the customer's orders and sales. Call sets the order phrase, the kassa's gun kind and a round's
 * timer flags directly instead of waiting for play to reach them. Money, those flags and the
 * kassa's kind are static fields, read and set without the host.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
    public ShopTests() => Start("project");

    static readonly string[] Kinds = { "glock", "kalash", "awp" };

    // The player starts facing the kalash on the shelf; these turns aim at the rest.
    static float Yaw(string kind) => kind == "glock" ? -18.43f : kind == "awp" ? 18.43f : kind == "pet" ? 33.69f : 0;
    /// <summary>
    /// Turning back after E leaves the player facing the kalash again, so each Yaw is measured from
    /// the same start.
    /// </summary>
    void Buy(string kind) => Run($"mouse {Yaw(kind)} 0", "press E", $"mouse {-Yaw(kind)} 0");
    /// <summary>
    /// The one-second wait lets the thrown gun settle before the test reads the result.
    /// </summary>
    void Throw(int slot) => Run("press T", "drag Slot" + slot, "over trash", "release 1", "press T", "wait 1");

    static bool Near(string a, string b) => Vector3.Distance(At(a), At(b)) < 0.5f;
    static NewBehaviourScript Orders => Get<NewBehaviourScript>("Customer");
    static Timer Clock => Get<Timer>("TimerText");

    // The gun that the customer asks for ("Люди говорят: Хочу глок"), as its tag.
    static string Wanted() => Kinds[new List<string> { "глок", "калаш", "авп" }.FindIndex(Text("OrderText").EndsWith)];

    // Orders a gun in the given round and calls the customer to the counter, as a gun of that
    // kind thrown on the kassa does at the sell time.
    void Call(string phrase, string kind, int round = 1)
    {
        // Every public field whose name starts with gunPhrases gets the single phrase, so
        // whichever list the customer draws from, the order is this one.
        foreach (var f in typeof(NewBehaviourScript).GetFields().Where(f => f.Name.StartsWith("gunPhrases")))
            f.SetValue(Orders, new[] { phrase });
        Touching.Kasanie = kind;
        // Round 1 uses the bare names Prov and Sell; round 3 uses Prov3 and Sell3.
        var n = round == 1 ? "" : round.ToString();
        typeof(Timer).GetField("Prov" + n).SetValue(null, true);
        typeof(Timer).GetField("Sell" + n).SetValue(null, true);
        Run("wait 6");
    }

    [Fact]
    public void MouseTurnsAndAimsKeysWalkAndStrafe()
    {
        Run("mouse 90 0", "down W", "wait 1", "up W", "down A", "wait 0.5", "up A", "mouse 0 100");
        Assert.True(Vector3.Distance(At("Player"), new Vector3(10.2f, 1, 5.2f)) < 0.01f, Line("Player"));
        Assert.Equal(50, Get<TANK>("Player").headY);
    }

    [Fact]
    public void SpaceJumpsAndThePlayerLands()
    {
        Run("press Space", "wait 0.3");
        Assert.True(At("Player").y > 1.5f, Line("Player"));
        Run("wait 1");
        Assert.Equal(1, At("Player").y, 3);
        Assert.True(Get<TANK>("Player").Grounded);
    }

    [Fact]
    public void NoSecondJumpBeforeLanding()
    {
        // The second press comes in mid-air, so vertical speed stays under 3; after landing a
        // press lifts it above 3 within one 0.02 s frame.
        Run("press Space", "wait 0.3", "press Space");
        Assert.True(Get<Rigidbody>("Player").velocity.y < 3);
        Run("wait 1", "press Space", "wait 0.02");
        Assert.True(Get<Rigidbody>("Player").velocity.y > 3);
    }

    [Fact]
    public void PetPaysTwoHundred()
    {
        Buy("pet");
        Assert.Null(Find("pet"));
        Assert.Equal(1200, TANK.money);
    }

    [Fact]
    public void BuyingPutsTheGunInTheInventory()
    {
        // The player starts facing the kalash, so E alone buys it: 1000 less its price of 200
        // leaves 800, and its slot sprite is named ak47.
        Run("press E");
        Assert.Null(Find("kalash"));
        Assert.Equal("ak47", Sprite("Slot1"));
        Assert.EndsWith("plays buy", Line("Player"));
        Assert.Contains("box: Деньги: 800", Host.Screen());
        Assert.Equal("800", Text("Money"));
    }

    [Fact]
    public void EachPriceWantsThatMuchMoneyAndABoughtGunIsFree()
    {
        // Prices follow the order of Kinds: glock 100, kalash 200, awp 300.
        var prices = new[] { 100, 200, 300 };
        for (var i = 0; i < 3; i++)
        {
            // One short of the price gets the no-money sound and the gun stays; the exact price
            // buys it and leaves 0.
            TANK.money = prices[i] - 1;
            Run($"mouse {Yaw(Kinds[i])} 0", "press E");
            Assert.EndsWith("plays no-money", Line("Player"));
            Assert.NotNull(Find(Kinds[i]));
            TANK.money = prices[i];
            Run("press E", $"mouse {-Yaw(Kinds[i])} 0");
            Assert.Null(Find(Kinds[i]));
            Assert.Equal(0, TANK.money);
        }
        Assert.Equal(new[] { "glock", "ak47", "awp" }, new[] { "Slot1", "Slot2", "Slot3" }.Select(Sprite));
        // With money at 0, a gun marked bought is still taken into Slot1 and nothing is charged.
        Start("project");
        Get<Awp>("awp").isBought = true;
        Buy("awp");
        Assert.Equal(0, TANK.money);
        Assert.Equal("awp", Sprite("Slot1"));
    }

    [Fact]
    public void InventoryPanelLiftsAndPlacesASprite()
    {
        // Release 1 before any drag finds nothing carried; the release over Slot1 then leaves its
        // ak47 in place.
        Run("press E", "press T", "release 1", "over Slot1", "release 1");
        Assert.NotNull(Find("InventoryPanel"));
        Assert.Equal("ak47", Sprite("Slot1"));
        NoErrors();
        // Dragging empties the slot and shows the sprite on Carried, which the release on Slot3
        // removes.
        Run("drag Slot1");
        Assert.Null(Sprite("Slot1"));
        Assert.Equal("ak47", Sprite("Carried"));
        Run("over Slot3", "release 1");
        Assert.Equal("ak47", Sprite("Slot3"));
        Assert.Null(Find("Carried"));
        Run("press T");
        Assert.Null(Find("InventoryPanel"));
    }

    [Fact]
    public void ReleasingOnAFilledSlotSwaps()
    {
        Run("press E");
        Buy("glock");
        // Slot1 holds ak47 and Slot2 glock; dropping ak47 on Slot2 swaps them, and glock stays
        // carried until it goes to Slot1.
        Run("press T", "drag Slot1", "over Slot2", "release 1");
        Assert.Equal("ak47", Sprite("Slot2"));
        Assert.Equal("glock", Sprite("Carried"));
        Run("over Slot1", "release 1");
        Assert.Equal("glock", Sprite("Slot1"));
    }

    [Fact]
    public void AFullInventoryTakesTheMoneyButKeepsItsSlots()
    {
        var full = new Sprite { name = "full" };
        // Filling every slot with a sprite named full leaves no free place, yet E still costs 200.
        foreach (var slot in Get<Inventory>("Player").items) slot.GetComponent<Image>().sprite = full;
        Run("press E");
        Assert.Equal(800, TANK.money);
        Assert.All(Get<Inventory>("Player").items, s => Assert.Equal(full, s.GetComponent<Image>().sprite));
    }

    [Fact]
    public void ThrownGunIsBoughtAndTheKassaRemembersItsKind()
    {
        Buy("awp");
        // Throwing slot 1 leaves an awp clone marked bought, and the kassa's static kind becomes
        // awp.
        Throw(1);
        Assert.Equal("awp", Touching.Kasanie);
        Assert.True(Get<Awp>("awp(Clone)").isBought);
        Assert.Null(Sprite("Slot1"));
    }

    [Fact]
    public void KassaTurnsAThrownKalashOverAndStoresIt()
    {
        Run("press E");
        Throw(1);
        var gun = Find("kalash(Clone)").transform;
        // The clone lies at x 8, z 3; a quaternion x of ±1 is a half turn about the x axis.
        Assert.Equal((8, 3), (gun.position.x, gun.position.z));
        Assert.Equal(1, System.Math.Abs(gun.rotation.x), 3);
        Assert.True(Get<Kalash>("kalash(Clone)").isBought);
    }

    [Fact]
    public void ClockCountsSpawnsAtSecondThreeAndRaisesTheFlags()
    {
        Run("wait 6.1");
        Assert.Equal("00 : 07", Text("TimerText"));
        Assert.True(Timer.Prov);
        Assert.False(Timer.Sell);
        var spawned = PlayerLoop.Objects.Where(o => o.name.EndsWith("(Clone)")).ToList();
        Assert.True(spawned.Count <= 1);
        Assert.All(spawned, o => Assert.True(Vector3.Distance(o.transform.position, At("Empty")) < 0.01f));
        Run("wait 13");
        Assert.True(Timer.Sell);
    }

    [Fact]
    public void ClockRollsOverIntoTheNextMinute()
    {
        // Starting at 58 seconds, two seconds show 59 and then the roll to 01 : 00.
        Clock.sec = 58;
        Run("wait 1");
        Assert.Equal("00 : 59", Text("TimerText"));
        Run("wait 1");
        Assert.Equal("01 : 00", Text("TimerText"));
    }

    [Fact]
    public void EndPanelsAtTenAndThirtyMinutes()
    {
        (Clock.min, Clock.sec, TANK.money) = (9, 59, 1999);
        // At ten minutes money 1999 gives the lose panel; raising it to 2000 swaps in the win
        // panel a frame later.
        Run("wait 1");
        Assert.NotNull(Find("LosePanel"));
        Assert.Null(Find("WinPanel"));
        TANK.money = 2000;
        Run("wait 0.02");
        Assert.NotNull(Find("WinPanel"));
        Assert.Null(Find("LosePanel"));

        (Clock.min, Clock.sec) = (29, 59);
        // At thirty minutes money 2000 shows no broke panel; 999 shows it, and it stays a frame
        // later.
        Run("wait 1");
        Assert.Null(Find("BrokePanel"));
        TANK.money = 999;
        Run("wait 0.02");
        Assert.NotNull(Find("BrokePanel"));
        Run("wait 0.02");
        Assert.NotNull(Find("BrokePanel"));
    }

    [Fact]
    public void OrderIsToldAndTheMatchingGunCallsTheCustomer()
    {
        Run("wait 6.1");
        Assert.StartsWith("Люди говорят: Хочу ", Text("OrderText"));
        // The wanted kind, bought, thrown and given 13 s, brings the customer more than a unit
        // closer to the kassa than its point is.
        Buy(Wanted());
        Throw(1);
        Run("wait 13");
        Assert.True(Vector3.Distance(At("Customer"), At("Kassa")) < Vector3.Distance(At("CustomerPoint"), At("Kassa")) - 1);
    }

    [Fact]
    public void AnotherGunOnTheKassaLeavesTheCustomerWaiting()
    {
        Run("wait 6.1");
        // With any other kind on the kassa, 14 s later the customer has not left its point.
        Buy(Kinds.First(k => k != Wanted()));
        Throw(1);
        Run("wait 14");
        Assert.True(Near("Customer", "CustomerPoint"));
    }

    [Fact]
    public void CounterSellsTheWantedGunAndLTogglesPpanel()
    {
        Call("Хочу глок", "glock");
        Assert.NotNull(Find("SalePanel"));
        Assert.StartsWith("куплю глок", Text("SaleText"));
        Run("press Q");
        // Q sells: money rises by 100 to 349 from 1000, the glock moves to Sold and the panel
        // closes.
        Assert.InRange(TANK.money, 1100, 1349);
        Assert.True(Near("glock", "Sold"));
        Assert.Null(Find("SalePanel"));
        Run("press L");
        Assert.NotNull(Find("Ppanel"));
        Run("press L");
        Assert.Null(Find("Ppanel"));
    }

    [Fact]
    public void RefusingAGlockOrderLeavesEachLaterKalashOrderForSale()
    {
        Call("Хочу глок", "glock");
        Run("press P");
        Assert.Null(Find("SalePanel"));
        Assert.Equal(1000, TANK.money);
        for (var round = 2; round <= 10; round++)
        {
            var money = TANK.money;
            // Each later round raises its own numbered flags through Call; every kalash order is
            // offered and Q adds money.
            Call("Хочу калаш", "kalash", round);
            Assert.StartsWith("куплю калаш", Text("SaleText"));
            Run("press Q");
            Assert.True(TANK.money > money);
        }
        Assert.True(Near("kalash", "Sold"));
    }

    [Fact]
    public void CustomerWalksToItsPointToTheKassaAndBack()
    {
        Run("wait 2");
        Assert.True(Near("Customer", "CustomerPoint"));
        Call("Хочу авп", "awp");
        Assert.True(Near("Customer", "Kassa"));
        Run("press P", "wait 4");
        Assert.True(Near("Customer", "CustomerPoint"));

        // After a restart only the new customer answers the events.
        Run("press Escape", "click Restart");
        // NoErrors checks that no script threw while the reloaded scene handled the new order.
        Call("Хочу авп", "awp", 2);
        Assert.True(Near("Customer", "Kassa"));
        NoErrors();
    }

    [Fact]
    public void EscapePausesFurtherResumesAndMenuLeaves() => PauseFurtherAndMenu();

    [Fact]
    public void RestartReloadsTheShopAndKeepsTheMoney()
    {
        // Money spent before the restart stays at 800, while the reloaded scene puts the kalash
        // back.
        Run("press E", "press Escape", "click Restart");
        Assert.NotNull(Find("kalash"));
        Assert.Null(Find("PausePanel"));
        Assert.Equal(800, TANK.money);
    }

    [Fact]
    public void CursorIsLockedAtStartAndTOrEscapeToggleIt()
    {
        Assert.Contains("cursor: locked, hidden", Host.Screen());
        Run("press T");
        Assert.Contains("cursor: free, shown", Host.Screen());
        Run("press T", "press Escape");
        Assert.Contains("cursor: free, shown", Host.Screen());
    }

    [Fact]
    public void WDownPlaysWalkAndWUpPlaysIdle()
    {
        Run("press W");
        Assert.EndsWith("plays walk", Line("Player"));
        Run("wait 0.02");
        Assert.EndsWith("plays idle", Line("Player"));
    }

    [Fact]
    public void PasserByWalksTheTenPointsInALoop()
    {
        var seen = new List<int>();
        // 200 waits of 0.2 s give 40 s of play; a point counts only when it alone is within 5
        // units and differs from the last, so seen traces the route from Point10.
        for (var step = 0; step < 200; step++)
        {
            Run("wait 0.2");
            var near = Enumerable.Range(1, 10).Where(i => Vector3.Distance(At("Passerby"), At("Point" + i)) < 5).ToList();
            if (near.Count == 1 && (seen.Count == 0 || seen[^1] != near[0])) seen.Add(near[0]);
        }
        Assert.Equal(new[] { 10, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 1 }, seen.Take(12));
    }

    [Fact]
    public void YprOpensThePanel()
    {
        Run("send Opener Ypr");
        Assert.NotNull(Find("OpenerPanel"));
    }
}
