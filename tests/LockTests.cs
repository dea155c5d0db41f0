/*
 * Takes one lock through InitLockItem's cases, rerunning it after each change: lockOnStart unset,
 * then set, then unlocked under its category key, moved to another category, and switched to the
 * global key. PlayerPrefs is never cleared, so these keys stay set for the rest of the run.
 */
using UnityEngine;
using Xunit;

public class LockTests
{
    [Fact]
    public void LockShowsWhileTheItemIsLocked()
    {
        var lockItem = new GameObject("Lock").AddComponent<CustomCurrencyLI>();
        lockItem.categoryName = "LockTests";
        lockItem.itemIndex = 1000;

        lockItem.InitLockItem();
        Assert.False(lockItem.gameObject.activeSelf, "lockOnStart unset");

        lockItem.lockOnStart = true;
        lockItem.InitLockItem();
        Assert.True(lockItem.gameObject.activeSelf, "locked on start");

        PlayerPrefs.SetInt("LockItem_LockTests_1000", 1);
        lockItem.InitLockItem();
        Assert.False(lockItem.gameObject.activeSelf, "unlocked in its category");

        lockItem.categoryName = "OtherCategory";
        lockItem.InitLockItem();
        Assert.True(lockItem.gameObject.activeSelf, "unlocked in another category only");

        lockItem.useGlobalLock = true;
        PlayerPrefs.SetInt("LockItem_1000", 1);
        // Only LockItem_1000 counts here; the category key set earlier no longer applies.
        lockItem.InitLockItem();
        Assert.False(lockItem.gameObject.activeSelf, "unlocked for every category");
    }
}
