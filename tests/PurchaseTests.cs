/*
 * Tests the purchase dialogue that a locked flavour opens, how it holds back other taps, and what
 * a bought unlock changes now and in later runs.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : Play
{
    [Fact]
    public void LockedFlavourOpensTheDialogueAndFlavoursWaitUntilItCloses()
    {
        var output = From(Game(To(3, "tap flavour4", "show", "tap flavour1", "tap Close", "show", "tap flavour1")), "level 3:");
        // The last flavour1 listing is the show after Close: before it no flavour tap loads level
        // 4, and after it no GUI is drawn and flavour1 loads.
        int closed = output.LastIndexOf("  flavour1:");
        InOrder(output, "  GUI box: Play 2 more games to unlock this", "  GUI button: Unlock all", "  GUI button: Close");
        Assert.DoesNotContain("loads level 4", output.Substring(0, closed));
        Assert.DoesNotContain("GUI", output.Substring(closed));
        Assert.Contains("loads level 4", output.Substring(closed));
    }

    [Fact]
    public void UnlockAllAsksThePhoneAndLeavesEverythingLocked()
    {
        var output = From(Game(To(3, "tap flavour4", "tap Unlock all", "tap Close", "tap flavour4", "show")), "level 3:");
        InOrder(output, Activity + "purchase()", "  lock4: sprite \"Art/lock4\", 0 of 10000 pixels see-through",
            "  GUI box: Play 2 more games to unlock this");
        // The phone only receives purchase(), which answers nothing, so the lock stays and nothing
        // is stored.
        Assert.Equal(0, AppController.isPurchased);
        Assert.Equal(0, PlayerPrefs.GetInt("GamePurchased"));
    }

    [Fact]
    public void BoughtUnlockOpensEveryChoiceAndIsKept()
    {
        Game(To(3, "tap flavour4"));
        // The phone's answer to a bought unlock.
        GameObject.Find("AppController").SendMessage("OnPurchased");
        Assert.False(AppController.showPurchaseDialogue || AppController.isDialogue);
        InOrder(More("tap flavour4"), "lock3: hidden", "lock4: hidden", "loads level 4");
        Assert.Equal(1, PlayerPrefs.GetInt("GamePurchased"));

        // Steps 4 to 12 carry the game on to decorating, where the bought unlock also frees
        // toppings4.
        More(Steps(4, 12));
        InOrder(More("tap toppingsBtn", "tap toppings4"), "toppings4Lock: hidden", "decor3: shown");

        FreshRun();
        // A new run reads the stored purchase back.
        Game("wait 6");
        Assert.Equal(1, AppController.isPurchased);
    }
}
