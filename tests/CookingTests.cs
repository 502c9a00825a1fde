/*
 * Plays the game from the sweet-type choice through the cooking levels to the moulds and checks
 * the lines it prints. Each test replays Play's step table up to a level with To, adds its own
 * taps and events, and cuts the output with From so earlier levels cannot match. InOrder then
 * checks the expected lines in sequence, and Count pins animations that must start once although
 * their object is tapped twice.
 */
using UnityEngine;
using Xunit;

public class CookingTests : Play
{
    [Fact]
    public void TypeIsStoredAndTheFlavoursLoad()
    {
        // Tapping type2 sets selecttype to 2, and the level 3 listing keeps only lock3 and lock4,
        // as no game has been played yet.
        InOrder(From(Game(To(2, "tap type2")), "level 2:"), "loads level 3", "level 3: flavour1, flavour2, flavour3, lock3, flavour4, lock4, AppController");
        Assert.Equal(2, AppController.selecttype);
    }

    [Fact]
    public void OpenFlavourLoadsTheFridgeAndLockedOneAsksForGames()
    {
        var output = From(Game(To(3, "tap flavour2")), "loads level 3");
        InOrder(output, "lock1: hidden", "lock2: hidden", "level 3: flavour1, flavour2, flavour3, lock3, flavour4, lock4, AppController", "loads level 4");
        Assert.Equal(2, AppController.selectflavour);

        FreshRun();
        // Tapping locked flavour4 loads nothing; toPlay holds the 2 games still needed and the
        // purchase dialogue is flagged.
        Assert.DoesNotContain("loads level 4", Game(To(3, "tap flavour4")));
        Assert.Equal(2, AppController.toPlay);
        Assert.True(AppController.showPurchaseDialogue);
    }

    [Fact]
    public void FridgeOpensThenTheFlavourGoesInAndTheArrowLeadsOn()
    {
        var output = From(Game(To(4, "tap flavour", "tap door", "tap flavour", "event flavour Door", "event flavour Arrow", "tap arrow")), "level 4:");
        InOrder(output, "flavour: sprite \"Flavour/bottle2\"", "door: hidden", "fridgeOpen: shown", "flavour: animator trigger In",
            "fridgeClosed: shown", "fridgeOpen: hidden", "arrow: animator trigger Move", "loads level 5");
        // The flavour is tapped twice, once before the door is tapped, and In must still fire only
        // once.
        Assert.Equal(1, Count(output, "flavour: animator trigger In"));
    }

    [Fact]
    public void WaterPoursOnceThroughItsEvents()
    {
        // Each event command stands in for an animation event, since the Animator plays no clip;
        // they are sent in pour order.
        var output = From(Game(To(5, "tap jug", "tap jug", "event jug ShowWater1", "event jug SoundPlay", "event jug ShowWater2",
            "event jug ShowWaterInBowl", "event jug DisableWater", "event jug ShowNextBtn")), "level 5:");
        InOrder(output, "kid: hidden", "jug: animator trigger Move", "waterFlow: shown", "waterDrop1: shown", "jug: plays sound pour",
            "waterDrop2: shown", "waterInBowl: shown", "waterFlow: hidden", "waterDrop1: animator trigger Deactive",
            "waterDrop2: animator trigger Deactive", "jug: sound stops", "next: shown");
        Assert.Equal(1, Count(output, "jug: animator trigger Move"));
    }

    [Fact]
    public void ChocolateAndStarchFollowTheSamePattern()
    {
        // Runs level 6 and, after tap next, level 7 in one game, so one output holds both the
        // chocolate and the starch steps.
        var output = From(Game(To(6, "tap jar", "tap jar", "event jar ShowChocolate1", "event jar ShowChocolate2", "event jar ShowchocoInBowl",
            "event jar Disablechoco", "event jar ShowNextBtn", "tap next", "tap spoon", "event spoon ShowStartch", "event spoon ShowNextBtn")), "level 6:");
        InOrder(output, "kid: hidden", "jar: animator trigger Move", "chocoDrop1: shown", "chocoDrop2: shown", "chocoInBowl: shown",
            "chocoDrop1: animator trigger Deactive", "chocoDrop2: animator trigger Deactive", "jar: sound stops", "next: shown",
            "level 7: spoon, kid", "kid: hidden", "spoon: animator trigger Move", "starch: shown", "next: shown");
        Assert.Equal(1, Count(output, "jar: animator trigger Move"));
    }

    [Fact]
    public void BeaterComesInAfterTwoSecondsAndMixesOnce()
    {
        // At 1.9 s the show listing still has the kid; by 2.1 s the kid is hidden and the beater
        // comes in.
        var output = From(Game(To(8, "wait 1.9", "show", "wait 0.2", "tap beater", "tap beater", "event beater BowlAnimation", "event beater nextBtnActive")), "level 8:");
        InOrder(output, "  kid: sprite \"Art/kid\", 0 of 10000 pixels see-through", "kid: hidden", "beater: animator trigger In",
            "beater: animator trigger Move", "bowl: animator trigger Mix", "next: shown");
        Assert.Equal(1, Count(output, "beater: animator trigger Move"));

        // A separate run sends only the bowl's ShowBtn event, which shows next and then stops the
        // bowl's sound without the beater being tapped.
        InOrder(From(Game(To(8, "event bowl ShowBtn")), "level 8:"), "next: shown", "bowl: sound stops");
    }

    [Fact]
    public void StoveTurnsOnceThroughItsEvents()
    {
        var output = From(Game(To(9, "tap stoveKnob", "tap stoveKnob", "event stoveKnob SmokeActive", "event stoveKnob ArrowMove",
            "event stoveKnob SmokeDeactive", "event stoveKnob nextBtnActive")), "level 9:");
        InOrder(output, "stoveKnob: animator trigger Rotate", "smoke: shown", "arrowBar: animator trigger Move",
            "smoke: animator trigger Deactivate", "stoveKnob: sound stops", "next: shown");
        Assert.Equal(1, Count(output, "stoveKnob: animator trigger Rotate"));
    }

    [Fact]
    public void FlavourJarTakesTheFlavourAndPoursOnce()
    {
        var output = From(Game(To(10, "tap flavourJar", "tap flavourJar", "event flavourJar FlavourDropActive",
            "event flavourJar FlavourDropDeactive", "event flavourJar FlavourbowlActive", "event flavourJar nextBtnActive")), "level 10:");
        // The jar, drop and bowl sprites follow flavour 2, picked by the step table's tap
        // flavour2, before any tap on level 10.
        InOrder(output, "flavourJar: sprite \"Flavour/jar2\"", "flavourDrop: sprite \"Flavour/drop2\"", "flavourBowl: sprite \"Flavour/bowl2\"",
            "flavourJar: animator trigger Move", "flavourDrop: shown", "flavourDrop: animator trigger Deactivate", "flavourJar: sound stops",
            "flavourBowl: shown", "next: shown");
        Assert.Equal(1, Count(output, "flavourJar: animator trigger Move"));
    }

    [Fact]
    public void MouldsFillOneAtATime()
    {
        var output = From(Game(To(11, "tap bowl", "tap bowl", "event bowl Active1", "event bowl Deactive1", "event bowl AppBooltrue",
            "tap bowl", "event bowl CallAdMobInt", "event bowl NextBtn", "show")), "level 11:");
        InOrder(output, "bowl: animator trigger In", "bowl: animator trigger Move", "drop1: shown", "mould1: shown", "drop1: hidden",
            "bowl: sound stops", "bowl: animator trigger Move", "AdMob: AdMob shows interstitial", "next: shown",
            "  mould1: sprite \"Art/mould1\", 0 of 10000 pixels see-through");
        // Three taps give two Move triggers, and InOrder puts the second after the first mould's
        // sound stops and AppBooltrue; CallAdMobInt shows the AdMob interstitial.
        Assert.Equal(2, Count(output, "bowl: animator trigger Move"));
    }
}
