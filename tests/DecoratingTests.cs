/*
 * Tests the decorating level, level 12: its panels, placing and dragging pieces, ending the round
 * and eating the sweet. Pieces places the four pieces that finish the sweet, and Finger feeds raw
 * touch frames. The round's end stores a played game in player prefs, which FreshRun leaves alone,
 * so a test can finish a game and see a later run read it.
 */
using System;
using UnityEngine;
using Xunit;

public class DecoratingTests : Play
{
    /// <summary>A frame with one finger at screen point x y, as the host feeds it.</summary>
    static void Finger(TouchPhase phase, float x, float y)
    {
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
        Engine.Frame();
    }

    [Fact]
    public void LevelStartsAfreshWithTheChosenTypeAndFlavour()
    {
        // Set to non-default values so the asserts below show that loading level 12 resets them.
        AppController.isEating = true;
        AppController.itemNo = 3;
        InOrder(From(Game(To(12)), "loads level 12"), "sweet: sprite \"Sweet/bar2\"", "label: sprite \"Flavour/label2\"");
        Assert.False(AppController.isEating);
        Assert.Equal(0, AppController.itemNo);
        Assert.True(AppController.itemDrag);

        FreshRun();
        // The same route with type2 in place of type1 gives the lolly sprite, so the sweet's
        // sprite follows both type and flavour.
        Assert.Contains("sweet: sprite \"Sweet/lolly2\"", Game(Array.ConvertAll(To(12), step => step.Replace("type1", "type2"))));
    }

    [Fact]
    public void TabShowsOnlyItsOwnPanel()
    {
        // Opening wrappers first hides the toppings panel, and isDialog stays set while a panel is
        // open.
        InOrder(From(Game(To(12, "tap toppingsBtn", "tap wrappersBtn")), "loads level 12"), "toppings: shown", "toppings: hidden", "wrappers: shown");
        Assert.True(AppController.isDialog);
    }

    [Fact]
    public void ItemsShowTheirPieceUnlessLockedAndTheEatableOneRenewsTheSweet()
    {
        // With no game played toppings4 is locked: no piece appears and toPlay holds 3.
        Assert.DoesNotContain("decor3", From(Game(To(12, "tap toppingsBtn", "tap toppings4")), "loads level 12"));
        Assert.Equal(3, AppController.toPlay);
        Assert.True(AppController.showPurchaseDialogue);

        // Close dismisses the purchase dialogue; each picked item closes its panel, and once the
        // wrappers panel closes isDialog is clear.
        InOrder(More("tap Close", "tap toppings2", "tap wrappersBtn", "tap wrappers2"), "decor2: shown", "decor2: sprite \"Decor/topping2\"",
            "toppings: hidden", "wrappers: shown", "sweet: sprite \"Sweet/shape2\"", "sweet: sprite \"\"", "wrappers: hidden");
        Assert.False(AppController.isDialog);
    }

    [Fact]
    public void DecorationFollowsTheFingerWhereItWasGrabbedUnlessAPanelIsOpen()
    {
        Game(To(12, "tap toppingsBtn", "tap toppings1"));
        // The finger grabs at 220 400 and ends 100 points right and 100 lower; the asserts pin
        // where decor1 ends up, z -1 included.
        Finger(TouchPhase.Began, 220, 400);
        Finger(TouchPhase.Moved, 320, 300);
        Finger(TouchPhase.Ended, 320, 300);
        var at = Of<Transform>("decor1").position;
        Assert.Equal(-1.0, at.x, 3);
        Assert.Equal(0.5, at.y, 3);
        Assert.Equal(-1, at.z);

        // With the toppings panel open again, a drag leaves decor1 at the x it had.
        More("tap toppingsBtn", "drag decor1 700 100");
        Assert.Equal(-1.0, Of<Transform>("decor1").position.x, 3);
    }

    [Fact]
    public void FourthPieceShowsTheLastNextButton()
    {
        var output = Game(To(12, "tap toppingsBtn", "tap toppings1", "tap wrappersBtn", "tap wrappers1", "tap toppingsBtn", "tap toppings2",
            "show", "tap toppingsBtn", "tap toppings3"));
        // Three pieces are placed before the show listing and lastNext must not appear yet; the
        // fourth piece brings it.
        Assert.DoesNotContain("lastNext", output.Substring(0, output.IndexOf("  AppController")));
        InOrder(From(output, "  AppController"), "decor3: shown", "lastNext: shown");
    }

    [Fact]
    public void LastNextShowsAnAdCountsTheGameAndEndsTheRound()
    {
        // Tapping play cached both Chartboost ads, so lastNext shows the GameLoopEnd one, saves
        // GamePlayed as 1 and swaps in makeMore, eat and home.
        InOrder(From(Game(To(12, Pieces, "tap lastNext", "drag decor1 700 100")), "lastNext: shown"), "Chartboost: shows interstitial GameLoopEnd",
            "prefs saved", "makeMore: shown", "eat: shown", "home: shown", "buttons: hidden", "back: hidden", "lastNext: hidden");
        Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
        Assert.False(AppController.itemDrag);
        Assert.Equal(-2, Of<Transform>("decor1").position.x);

        FreshRun();
        Game(To(12, Pieces));
        // Showing GameLoopEnd here uses up its cache, so lastNext falls back to the AdMob
        // interstitial.
        Chartboost.CBBinding.showInterstitial("GameLoopEnd");
        Assert.Contains("addmob: AdMob shows interstitial", More("tap lastNext"));
    }

    [Fact]
    public void EatBitesTheBrushShapeAroundTheTouchOnly()
    {
        var output = Game(To(12, Pieces, "tap sweet", "tap lastNext", "tap eat", "tap 410 250"));
        InOrder(From(output, "lastNext: hidden"), Activity + "generateGAEvent(UX, Touch, Eat, null)", "wrapper: hidden", "eat: hidden",
            Activity + "playSound(1, False)");
        // The bite plays sound 1 once, after the wrapper and the eat button are hidden.
        Assert.Equal(1, Count(output, Activity + "playSound(1, False)"));
        BittenAt60x60();

        // On a screen twice as tall the art is drawn twice as tall: the same art point is twice as high.
        FreshRun();
        Screen.height = 960;
        // Screen.height is shared static state, so it goes back to 480 even when an assert fails.
        try
        {
            Game(To(12, Pieces, "tap sweet", "tap lastNext", "tap eat", "tap 410 500"));
            BittenAt60x60();
        }
        finally
        {
            Screen.height = 480;
        }
    }

    static void BittenAt60x60()
    {
        var pixels = Of<SpriteRenderer>("sweet").sprite.texture;
        // Only pixels strictly within 8 of texture point 60 60 turn see-through: 63 65 gives 9 +
        // 25 = 34 < 64 and is bitten, while 68 60 gives 64 and stays opaque.
        for (int x = 0; x < pixels.width; x++)
            for (int y = 0; y < pixels.height; y++)
                Assert.Equal((x - 60) * (x - 60) + (y - 60) * (y - 60) < 64, pixels.GetPixel(x, y).a == 0);
    }

    [Fact]
    public void HomeShowsTheMenuAdOnceAndMakeMoreStartsAgain()
    {
        var output = Game(To(12, Pieces, "tap lastNext", "tap home"));
        InOrder(From(output, "lastNext: hidden"), "loads level 1", "level 1: gamesPlayed, chartboost, addmob, play, moreGames, rateUs",
            "Chartboost: shows interstitial MainMenu");
        Assert.Equal(1, Count(output, "Chartboost: shows interstitial MainMenu"));

        FreshRun();
        Game(To(12, Pieces, "tap lastNext"));
        // With MainMenu's cache used up, going home shows the AdMob interstitial instead.
        Chartboost.CBBinding.showInterstitial("MainMenu");
        Assert.Contains("addmob: AdMob shows interstitial", From(More("tap home"), "level 1:"));

        // makeMore caches both Chartboost ads again before loading the type choice.
        InOrder(From(Game(To(12, Pieces, "tap lastNext", "tap makeMore")), "lastNext: hidden"), "Chartboost: caches interstitial GameLoopEnd",
            "Chartboost: caches interstitial MainMenu", "loads level 2");
    }

    [Fact]
    public void FinishedGamesCarryOverToTheNextRun()
    {
        Game(To(12, Pieces, "tap lastNext"));
        FreshRun();
        // With one game played the next run also hides lock3, so only flavour4 stays locked.
        InOrder(From(Game(To(3)), "loads level 3"), "lock1: hidden", "lock2: hidden", "lock3: hidden",
            "level 3: flavour1, flavour2, flavour3, flavour4, lock4, AppController");
        Assert.Equal(1, AppController.gamePlayed);
    }
}
