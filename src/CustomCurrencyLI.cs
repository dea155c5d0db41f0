using UnityEngine;
using Pet;

/// <summary>
/// The lock over an item. It shows while the item is locked.
/// </summary>
public class CustomCurrencyLI : MonoBehaviour
{
    public string categoryName;
    public TypeOfLock typeLock;
    public CurrencyType currencyType;
    public bool lockOnStart;
    public bool useGlobalLock;
    public int itemIndex;
    public int price;

    /// <summary>
    /// Shows the lock when lockOnStart is set and PlayerPrefs holds no unlock for the item. The
    /// unlock is kept per categoryName and itemIndex or, with useGlobalLock, per itemIndex alone.
    /// </summary>
    public void InitLockItem()
    {
        string key = useGlobalLock ? "LockItem_" + itemIndex : "LockItem_" + categoryName + "_" + itemIndex;

        gameObject.SetActive(lockOnStart && PlayerPrefs.GetInt(key, 0) != 1);
    }
}

public enum TypeOfLock
{
    Simple,
    Shop
}

namespace Pet
{
    public enum CurrencyType
    {
        Money,
        Crystals
    }
}
