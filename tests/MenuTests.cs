/*
 * Tests the splash and the menu: the five-second splash, the play and store buttons, and the
 * games-played and purchased counts kept in player prefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void StartLoadsTheMenuAfterFiveSeconds()
    {
        var output = Game("wait 4.9", "show", "wait 0.2");
        // Nothing loads before the listing taken at 4.9 s; the menu loads once 5.1 s have passed.
        Assert.DoesNotContain("loads level", output.Substring(0, output.IndexOf("  splash")));
        InOrder(output, "  splash: sprite \"Art/splash\", 0 of 10000 pixels see-through", "loads level 1",
            "level 1: gamesPlayed, chartboost, addmob, play, moreGames, rateUs");
    }

    [Fact]
    public void PlayCachesBothAdsAndLoadsTypesWhileStoreButtonsLoadNothing()
    {
        var output = From(Game("wait 6", "tap moreGames", "tap rateUs", "show", "tap play"), "level 1:");
        // The two store buttons open market links and log Touch events but load no level; only
        // play loads one, exactly once.
        Assert.StartsWith("opens market://search?q=pub:", From(output, "opens"));
        Assert.StartsWith("opens market://details?id=", From(From(output, Activity + "generateGAEvent(UX, Touch, RateUs"), "opens"));
        InOrder(output, Activity + "generateGAEvent(UX, Touch, MoreGames, null)", Activity + "generateGAEvent(UX, Touch, RateUs, null)",
            "  rateUs: sprite \"Art/rateUs\", 0 of 10000 pixels see-through",
            "Chartboost: caches interstitial GameLoopEnd", "Chartboost: caches interstitial MainMenu", "loads level 2", "level 2: type1, type2");
        Assert.Equal(1, Count(output, "loads level 2"));
        Assert.DoesNotContain("loads level", output.Substring(0, output.IndexOf("  rateUs")));
    }

    [Fact]
    public void GamesPlayedAreStoredOnTheFirstRunAndReadOnLaterOnes()
    {
        Game("wait 6");
        Assert.True(PlayerPrefs.HasKey("GamePlayed") && PlayerPrefs.HasKey("GamePurchased"));
        // The first run stores both counts as 0; a later run reads them back, logs the played
        // count and sets AppController's fields.
        Assert.Equal(0, PlayerPrefs.GetInt("GamePlayed") + PlayerPrefs.GetInt("GamePurchased"));

        PlayerPrefs.SetInt("GamePlayed", 3);
        PlayerPrefs.SetInt("GamePurchased", 1);
        FreshRun();
        Assert.Contains(Activity + "generateGAEvent(UX, GamePlayed, 3, null)", Game("wait 6"));
        Assert.Equal(3, AppController.gamePlayed);
        Assert.Equal(1, AppController.isPurchased);
    }
}
