/*
 * Each test loads SampleScene and plays it through the host: looking and walking, picking up a
 * coin, carrying a gun, the two chasers' patrol, chase and catch, the inventory's slots and trash,
 * the clock and the pause menu. Results are read back from positions, sprite names, agent
 * destinations and screen text.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class SampleTests : Play
{
    public SampleTests() => Start("SampleScene");

    static Transform Gun => Find("gun").transform;

    [Fact]
    public void MouseLooksWWalksAndECollectsACoin()
    {
        // The first turn aims E at Coin1 alone: it is removed while Coin2 stays.
        Run("mouse -26.57 0", "press E");
        Assert.Null(Find("Coin1"));
        Assert.NotNull(Find("Coin2"));
        Run("mouse -63.43 0", "down W", "wait 1", "up W");
        // The third argument is xUnit's decimal precision: both values are rounded to three places
        // before they are compared.
        Assert.Equal(-10.2f, At("Player").x, 3);
    }

    [Fact]
    public void HoldingECarriesTheGunAndReleasingDropsIt()
    {
        Run("down E", "mouse 90 0", "wait 0.1");
        Assert.Equal(Find("Head").transform, Gun.parent);
        Assert.Equal(4, Gun.position.x, 1);
        // With E up the gun has no parent and comes to rest at height 0.2, still at x 4.
        Run("up E", "wait 1");
        Assert.Null(Gun.parent);
        Assert.Equal(0.2f, Gun.position.y, 3);
        Assert.Equal(4, Gun.position.x, 1);
    }

    // Walking toward the enemy (right) or the bot (left) brings it into its chase range; it comes
    // and takes the player within its catch range.
    [Theory]
    [InlineData("Enemy", 90)]
    [InlineData("Bot", -90)]
    public void WalkingNearTheChaserGetsThePlayerCaught(string chaser, int turn)
    {
        Run($"mouse {turn} 0", "down W", "wait 1.4", "up W");
        // The destination equals the player's position exactly, so the agent targets the player
        // rather than a patrol point.
        Assert.Equal(At("Player"), Get<NavMeshAgent>(chaser).destination);
        Run("wait 2");
        Assert.Null(Find("Player"));
    }

    // Far from the player the chaser walks its three points and back to the first; within rass2
    // it heads for the player, within rass it removes the player.
    [Theory]
    [InlineData("Enemy")]
    [InlineData("Bot")]
    public void ChaserPatrolsChasesAndCatches(string chaser)
    {
        var points = Enumerable.Range(1, 3).Select(i => At(chaser + "Point" + i)).ToList();
        var seen = new List<int>();
        // A hundred waits of 0.2 s give 20 s of play; IndexOf gives -1 for a destination that is
        // no patrol point, and only changes of index are kept.
        for (var step = 0; step < 100; step++)
        {
            Run("wait 0.2");
            var i = points.IndexOf(Get<NavMeshAgent>(chaser).destination);
            if (seen.Count == 0 || seen[^1] != i) seen.Add(i);
        }
        Assert.Equal(new[] { 0, 1, 2, 0, 1 }, seen.Take(5));

        var player = Find("Player").transform;
        var at = At(chaser);
        // Placed 7.9 units ahead along z, the player is in chase range but outside catch range; at
        // 1.9 one frame brings the catch.
        player.position = at + new Vector3(0, 0, 7.9f);
        Run("wait 0.02");
        Assert.Equal(player.position, Get<NavMeshAgent>(chaser).destination);
        Assert.NotNull(Find("Player"));
        player.position = At(chaser) + new Vector3(0, 0, 1.9f);
        Run("wait 0.02");
        Assert.Null(Find("Player"));
    }

    [Fact]
    public void InventoryStartsWithThreeGunsAndThrowsOneFromTheTrash()
    {
        Assert.Equal(new[] { "glock", "ak47", "awp" }, new[] { "Slot1", "Slot2", "Slot3" }.Select(Sprite));
        Run("press T");
        Assert.NotNull(Find("InventoryPanel"));
        Run("drag Slot3", "over trash", "release 0", "wait 1");
        Assert.Null(Sprite("Slot3"));
        Assert.True(At("awp(Clone)").z > 2);
        Run("press T");
        Assert.Null(Find("InventoryPanel"));
    }

    [Fact]
    public void LeftButtonPlacesAndSwaps()
    {
        // The first release comes with nothing carried; NoErrors checks that no script logged an
        // exception for it.
        Run("press T", "release 0", "over Slot1", "release 0");
        Assert.Equal("glock", Sprite("Slot1"));
        NoErrors();
        Run("drag Slot1", "over Slot4", "release 0");
        Assert.Equal("glock", Sprite("Slot4"));
        Run("drag Slot2", "over Slot3", "release 0");
        Assert.Equal("ak47", Sprite("Slot3"));
        Assert.Equal("awp", Sprite("Carried"));
    }

    [Fact]
    public void ClockShowsMinutesAndSeconds()
    {
        Run("wait 2");
        Assert.Equal("00 : 03", Text("TimerText"));
    }

    [Fact]
    public void EscapePausesFurtherResumesAndMenuLeaves() => PauseFurtherAndMenu();
}
