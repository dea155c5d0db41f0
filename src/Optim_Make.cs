/*
 * Fills a grid of selectable make-mode items from the serialized info list, and offers inspector
 * context-menu tools that bulk-edit that list. Load first collects the grid's existing item
 * objects and instantiates more when info is longer. It then configures each object from the entry
 * at the same index: visibility, sprite, size, Mode4_Button fields and lock item. Objects past the
 * end of info are hidden. The editor tools only write into info entries, so their effect on the
 * scene shows up on the next Load.
 */
using System.Collections.Generic;
using UnityEngine;
using Pet;

public class Optim_Make : Optim_Par
{
    [Header("INFO")]
    public List<OptimItemInfo_Make> info;

    [Header("For Editor")]
    public Mode4_TypeBtn fe_mode4Type;
    /// <summary>
    /// Set_IsNEAS copies this value into every entry's isNeedEnableAdditionalSettings.
    /// </summary>
    public bool fe_isNEAS;

    /// <summary>
    /// Set_CustomPaths copies these paths into info by index, so the array needs at least as many
    /// elements as info.
    /// </summary>
    public string[] customPaths;

    #region LoadScene
    public override void Load()
    {
        FindAllItemsOnScene();

        // The pool only grows: surplus objects are kept and hidden by the loop below rather than
        // destroyed. After this step sceneObjects.Count is at least info.Count.
        if ( info.Count > sceneObjects.Count)
        {
            CreateMoreObjects(info.Count - sceneObjects.Count);
        }

        for ( int i = 0; i < sceneObjects.Count; i++)
        {
            if (i < info.Count)
            {
                if (!info[i].IsEnableItem)
                {
                    sceneObjects[i].gameObject.SetActive(false);
                    continue;
                }
                else
                    sceneObjects[i].gameObject.SetActive(true);

                // The cast yields null unless the object carries OptimPref_Make, so the prefab and
                // the grid children must use that component for the field accesses here to work.
                var ui2dSprite = (sceneObjects[i] as OptimPref_Make).ui2dSprite;

                // A customPath is passed as is and wins over nameSprite, which is appended to
                // resourceSpritesPath. When both are empty, the sprite already on the object is
                // left untouched.
                if (!string.IsNullOrEmpty(info[i].customPath))
                {
                    ui2dSprite.sprite2D = ResourcesLoader.LoadSprite(info[i].customPath);
                }
                else if (!string.IsNullOrEmpty(info[i].nameSprite))
                {
                    ui2dSprite.sprite2D = ResourcesLoader.LoadSprite(resourceSpritesPath + info[i].nameSprite);
                }

                // The size override applies only when both dimensions are non-zero; for example,
                // 120 by 0 keeps the sprite's current size.
                if (itemsSizeX != 0 && itemsSizeY != 0)
                {
                    ui2dSprite.width = itemsSizeX;
                    ui2dSprite.height = itemsSizeY;
                }

                var mode4Button = (sceneObjects[i] as OptimPref_Make).mode4Button;
                mode4Button.type = info[i].type;
                mode4Button.NUM = info[i].NUM;
                mode4Button.settingsNum = info[i].settingsNum;
                mode4Button.isNeedEnableAdditionalSettings = info[i].isNeedEnableAdditionalSettings;

                var lockItem = (sceneObjects[i] as OptimPref_Make).lockItem;

                // All lock fields are assigned before InitLockItem so that it sees this entry's
                // settings. categoryName comes from this component and is the same for every item.
                if (info[i].IsEnableLockItem)
                {
                    lockItem.gameObject.SetActive(true);

                    lockItem.categoryName = categoryName;
                    lockItem.typeLock = info[i].typeLock;
                    lockItem.currencyType = info[i].currencyType;
                    lockItem.lockOnStart = info[i].lockOnStart;
                    lockItem.useGlobalLock = info[i].useGlobalLock;
                    lockItem.itemIndex = info[i].itemIndex;
                    lockItem.price = info[i].price;
                    lockItem.InitLockItem();
                }
                else
                {
                    lockItem.gameObject.SetActive(false);
                }
            }
            else
            {
                sceneObjects[i].gameObject.SetActive(false);
            }
        }

        // Grid layout is applied after the objects exist and have been toggled, and then the
        // scroll view is reset to its start.
        SetGridSettings(gridItems, gridItemsSettings);
        RepositionScrollView();

        // Frees assets that are no longer referenced, such as sprites replaced on reused objects.
        Resources.UnloadUnusedAssets();
    }
    #endregion

    #region For Editor

    [ContextMenu("Set_Sprites")]
    public void Set_Sprites()
    {
        // A size mismatch is only logged and the loop still runs over fe_sprites, so fe_sprites
        // must not be longer than info. Null slots leave that entry's sprite as it is.
        if (info.Count != fe_sprites.Length)
        {
            Debug.LogError("Careful : Array sizes do not match");
        }

        for (int i = 0; i < fe_sprites.Length; i++)
        {
            if (fe_sprites[i] != null)
            {
                info[i].selectSprite = fe_sprites[i];
            }
        }
    }

    [ContextMenu("Set_NUM")]
    public void Set_NUM()
    {
        // Numbers the entries consecutively from the first entry's NUM: with info[0].NUM = 5, the
        // rest become 6, 7, 8 and so on. Needs at least one entry.
        int num = info[0].NUM;

        for (int i = 1; i < info.Count; i++)
        {
            num++;
            info[i].NUM = num;
        }
    }

    [ContextMenu("Set_NUM_Inverse")]
    public void Set_NUM_Inverse()
    {
        // Works like Set_NUM but counts down: starting from 5 the rest become 4, 3, 2 and so on.
        int num = info[0].NUM;

        for (int i = 1; i < info.Count; i++)
        {
            num--;
            info[i].NUM = num;
        }
    }

    [ContextMenu("Set_IsNEAS")]
    public void Set_IsNEAS()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].isNeedEnableAdditionalSettings = fe_isNEAS;
        }
    }

    [ContextMenu("Set_settingsNum")]
    public void Set_settingsNum()
    {
        // Counts settingsNum up from the first entry's value, in the same way as Set_NUM.
        int num = info[0].settingsNum;

        for (int i = 1; i < info.Count; i++)
        {
            num++;
            info[i].settingsNum = num;
        }
    }

    [ContextMenu("Set_Mode4Type")]
    public void Set_Mode4Type()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].type = fe_mode4Type;
        }
    }

    [ContextMenu("Set_LockItemIndex")]
    public void Set_LockItemIndex()
    {
        // Counts itemIndex up from the first entry's value: 10 gives 11, 12, 13 and so on.
        int num = info[0].itemIndex;

        for (int i = 1; i < info.Count; i++)
        {
            num++;
            info[i].itemIndex = num;
        }
    }

    [ContextMenu("Set_Prices_StartAndAdditional")]
    public void Set_Prices_StartAndAdditional()
    {
        for (int i = 0; i < info.Count; i++)
        {
            // Builds a linear price ladder: a start of 100 and an additional of 50 give 100, 150
            // and 200 for indices 0, 1 and 2.
            info[i].price = fe_startPrice + fe_additionalPrice * i;
        }
    }

    [ContextMenu("Set_PricesFromArray")]
    public void Set_PricesFromArray()
    {
        if (info.Count != fe_pricesArray.Length)
        {
            Debug.LogError("Careful : Array sizes do not match");
        }

        for (int i = 0; i < fe_pricesArray.Length; i++)
        {
            // A zero or negative value keeps the entry's current price. The mismatch above is only
            // logged, so the array must not be longer than info.
            if (fe_pricesArray[i] > 0)
            {
                info[i].price = fe_pricesArray[i];
            }
        }
    }

    [ContextMenu("Set_LockItemType_Simple")]
    public void Set_LockItemType_Simple()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].typeLock = TypeOfLock.Simple;
        }
    }

    [ContextMenu("Set_LockItemType_Shop")]
    public void Set_LockItemType_Shop()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].typeLock = TypeOfLock.Shop;
        }
    }

    [ContextMenu("Set_CurrencyType_Money")]
    public void Set_CurrencyType_Money()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].currencyType = CurrencyType.Money;
        }
    }

    [ContextMenu("Set_CurrencyType_Crystals")]
    public void Set_CurrencyType_Crystals()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].currencyType = CurrencyType.Crystals;
        }
    }

    [ContextMenu("Set_CopySettingsFromOldObjects")]
    public void Set_TryCopySettingsFromOldObjects()
    {
        // On a size mismatch all existing entries are discarded and rebuilt from OptimItemInfo_Par
        // defaults, so earlier edits to info are lost.
        if (info.Count != fe_oldObjects.Length)
        {
            info = new List<OptimItemInfo_Make>();
            for (int i = 0; i < fe_oldObjects.Length; i++)
            {
                info.Add(new OptimItemInfo_Make());
            }
        }

        for (int i = 0; i < fe_oldObjects.Length; i++)
        {
            if (i >= info.Count)
                break;

            // Null slots keep their default entry values.
            if (fe_oldObjects[i] != null)
            {
                info[i].IsEnableItem = fe_oldObjects[i].activeSelf;

                var select = fe_oldObjects[i].GetComponent<UI2DSprite>();

                if (select != null)
                {
                    info[i].selectSprite = select.sprite2D;
                }

                var mode4Btn = fe_oldObjects[i].GetComponent<Mode4_Button>();

                if (mode4Btn != null)
                {
                    info[i].type = mode4Btn.type;
                    info[i].NUM = mode4Btn.NUM;
                    info[i].settingsNum = mode4Btn.settingsNum;
                    info[i].isNeedEnableAdditionalSettings = mode4Btn.isNeedEnableAdditionalSettings;
                }
                else
                {
                    Debug.LogError("SelectLizun  Dont found");
                }

                // Passing true includes inactive children, so a hidden lock is still found and its
                // inactive state is copied into IsEnableLockItem.
                var lockItem = fe_oldObjects[i].GetComponentInChildren<CustomCurrencyLI>(true);

                if (lockItem != null)
                {
                    info[i].IsEnableLockItem = lockItem.gameObject.activeSelf;

                    info[i].typeLock = lockItem.typeLock;
                    info[i].currencyType = lockItem.currencyType;
                    info[i].itemIndex = lockItem.itemIndex;
                    info[i].lockOnStart = lockItem.lockOnStart;
                    info[i].useGlobalLock = lockItem.useGlobalLock;
                    info[i].price = lockItem.price;
                }
                else
                {
                    info[i].IsEnableLockItem = false;
                    Debug.Log("LockItem  Dont found");
                }
            }
        }
    }

    [ContextMenu("Set_SpriteNames")]
    public void Set_SpriteNames()
    {
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].selectSprite != null)
            {
                // Stores the asset name so that Load can resolve the sprite as resourceSpritesPath
                // plus this name.
                info[i].nameSprite = info[i].selectSprite.name;
            }
        }
    }

    [ContextMenu("Set_CustomPaths")]
    public void Set_CustomPaths()
    {
        for (int i = 0; i < info.Count; i++)
        {
            info[i].customPath = customPaths[i];
        }
    }

    [ContextMenu("Set_DeleteAllSprites")]
    public void Set_DeleteAllSprites()
    {
        // Clears only the direct references; nameSprite and customPath stay, so Load still
        // resolves each sprite through them.
        for (int i = 0; i < info.Count; i++)
        {
            info[i].selectSprite = null;
        }
    }

    [ContextMenu("CheckAllSprites")]
    public void CheckAllSprites()
    {
        for (int i = 0; i < info.Count; i++)
        {
            // Loads each enabled entry's sprite the same way Load does and discards the result;
            // only disabled entries are skipped.
            if(!info[i].IsEnableItem)
                continue;
            
            if (!string.IsNullOrEmpty(info[i].customPath))
            {
                ResourcesLoader.LoadSprite(info[i].customPath);
            }
            else if (!string.IsNullOrEmpty(info[i].nameSprite))
            {
                ResourcesLoader.LoadSprite(resourceSpritesPath + info[i].nameSprite);
            }
        }
    }
    #endregion

}
/// <summary>
/// Per-item data for make mode; Load copies the four fields below onto the item's Mode4_Button.
/// </summary>
[System.Serializable]
public class OptimItemInfo_Make : OptimItemInfo_Par
{
    [Header("Make.cs")]
    public Mode4_TypeBtn type;
    public int NUM;
    public int settingsNum;
    public bool isNeedEnableAdditionalSettings;
}
