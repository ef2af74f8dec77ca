/*
 * Each test opens the menu scene afresh and checks one control through the host's screen lines:
 * Start loads the project scene, Options toggles its panel, Exit ends the host and P toggles the
 * music.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    public MenuTests() => Start("menu");

    [Fact]
    public void StartLoadsTheShop()
    {
        Run("click Start");
        Assert.Contains("scene: project", Host.Screen());
        Assert.Null(Find("Start"));
    }

    [Fact]
    public void OptionsShowsAndHidesItsPanel()
    {
        Run("click Options");
        Assert.NotNull(Find("OptionsPanel"));
        Run("click Options");
        Assert.Null(Find("OptionsPanel"));
    }

    [Fact]
    public void ExitEndsThePlayer()
    {
        Run("click Exit");
        Assert.True(host.Ended);
    }

    [Fact]
    public void PStartsAndStopsTheMusic()
    {
        Run("press P");
        Assert.EndsWith("plays theme", Line("Music"));
        Run("press P");
        Assert.DoesNotContain("plays", Line("Music"));
    }

    [Fact]
    public void MusicLivesOnIntoTheShop()
    {
        // Line finds the screen line that begins with "Music (", so this passes only while that
        // object still plays in the shop.
        Run("press P", "click Start", "wait 1");
        Assert.Contains("scene: project", Host.Screen());
        Assert.EndsWith("plays theme", Line("Music"));
    }
}
