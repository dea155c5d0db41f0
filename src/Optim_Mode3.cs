/*
 * Fills a grid of color-picker items from the info list, and offers context-menu tools that
 * bulk-edit that list. Load starts a coroutine that collects or creates grid objects, then
 * configures each one from the entry at the same index: visibility, sprite, size, a
 * Mode3_SelectColor with its color and type, and a lock item. Up and Down pickers are added to
 * PainterGame.Instance's colorsUP and colorsDown lists as they are configured. The loop pauses at
 * indices 1, 9, 17 and so on, so loading spans several frames and ends with a second grid layout
 * and scroll reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pet;

public class Optim_Mode3 : Optim_Par
{
    [Header("INFO")]
    public List<OptimItemInfo_Mode3> info;
    
    [Header("For Editor")]
    public Color[] fe_colorsArray;

    #region LoadScene
    public override void Load()
    {
        // Returns immediately; the items are configured over the following frames by Load_Cor.
        StartCoroutine(Load_Cor());
    }

    IEnumerator Load_Cor()
    {
        FindAllItemsOnScene();

        if (info.Count > sceneObjects.Count)
        {
            CreateMoreObjects(info.Count - sceneObjects.Count);
        }

        // Layout is applied once before the loop and again after it, once every item has been
        // toggled.
        SetGridSettings(gridItems, gridItemsSettings);
        RepositionScrollView();

        for (int i = 0; i < sceneObjects.Count; i++)
        {
            // Objects beyond info are hidden before the pause check, so they never cause a wait.
            if (i >= info.Count)
            {
                sceneObjects[i].gameObject.SetActive(false);
                continue;
            }

            // At indices 1, 9, 17 and so on, the coroutine re-enables gridItems and waits until
            // the end of the frame, which spreads the work across frames.
            if (i % 8 == 1)
            {
                gridItems.enabled = true;
                yield return new WaitForEndOfFrame();
            }

            // Disabled entries also skip the PainterGame registration below.
            if (!info[i].IsEnableItem)
            {
                sceneObjects[i].gameObject.SetActive(false);
                continue;
            }
            else
                sceneObjects[i].gameObject.SetActive(true);


            var ui2dSprite = (sceneObjects[i] as OptimPref_Mode3).ui2dSprite;

            if (!string.IsNullOrEmpty(info[i].customPath))
            {
                ui2dSprite.sprite2D = ResourcesLoader.LoadSprite(info[i].customPath);
            }
            else if (!string.IsNullOrEmpty(info[i].nameSprite))
            {
                ui2dSprite.sprite2D = ResourcesLoader.LoadSprite(resourceSpritesPath + info[i].nameSprite);
            }

            if(itemsSizeX != 0 && itemsSizeY != 0)
            {
                ui2dSprite.width = itemsSizeX;
                ui2dSprite.height = itemsSizeY;
            }

            var mode3Select = (sceneObjects[i] as OptimPref_Mode3).mode3_SelectColor;
            mode3Select.color = info[i].color;
            mode3Select.type = info[i].type;
            // UpdateColor runs after both color and type are set, so it uses this entry's values.
            mode3Select.UpdateColor();

            // Additional pickers go into neither list. Nothing here clears these lists, so each
            // Load adds the objects again.
            if (mode3Select.type == Mode3_SelectColor_Type.Up)
            {
                PainterGame.Instance.colorsUP.Add(mode3Select);
            }
            else if (mode3Select.type == Mode3_SelectColor_Type.Down)
            {
                PainterGame.Instance.colorsDown.Add(mode3Select);
            }

            var lockItem = (sceneObjects[i] as OptimPref_Mode3).lockItem;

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

        SetGridSettings(gridItems, gridItemsSettings);
        RepositionScrollView();
        
        // Frees assets that are no longer referenced once every item has its sprite.
        Resources.UnloadUnusedAssets();
    }
    #endregion

    #region For Editor

    [ContextMenu("Set_Sprites")]
    public void Set_Sprites()
    {
        // A size mismatch is only logged, so fe_sprites must not be longer than info. Null slots
        // leave that entry's sprite as it is.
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

    [ContextMenu("Set_LockItemIndex")]
    public void Set_LockItemIndex()
    {
        // Counts itemIndex up from the first entry's value: 10 gives 11, 12 and so on. Needs at
        // least one entry.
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
            // A zero or negative value keeps the entry's current price. The array must not be
            // longer than info.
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

    [ContextMenu("Set_ColorsFromArray")]
    public void Set_ColorsFromArray()
    {
        // Unlike prices, every color is copied, including default ones. fe_colorsArray must not be
        // longer than info.
        if (info.Count != fe_colorsArray.Length)
        {
            Debug.LogError("Careful : Array sizes do not match");
        }

        for (int i = 0; i < fe_colorsArray.Length; i++)
        {
            info[i].color = fe_colorsArray[i];
        }
    }

    [ContextMenu("Set_AllColorsUp")]
    public void Set_AllColorsUp()
    {
        // The loop is bounded by fe_colorsArray's length rather than info's, so it retags only as
        // many entries as there are colors. The same holds for the two methods below.
        for (int i = 0; i < fe_colorsArray.Length; i++)
        {
            info[i].type = Mode3_SelectColor_Type.Up;
        }
    }

    [ContextMenu("Set_AllColorsDown")]
    public void Set_AllColorsDown()
    {
        for (int i = 0; i < fe_colorsArray.Length; i++)
        {
            info[i].type = Mode3_SelectColor_Type.Down;
        }
    }

    [ContextMenu("Set_AllColorsAdditional")]
    public void Set_AllColorsAdditional()
    {
        for (int i = 0; i < fe_colorsArray.Length; i++)
        {
            info[i].type = Mode3_SelectColor_Type.Additional;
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

    [ContextMenu("Set_DeleteAllSprites")]
    public void Set_DeleteAllSprites()
    {
        for (int i = 0; i < info.Count; i++)
        {
            // Clears only the direct references; nameSprite and customPath still let Load find
            // each sprite.
            info[i].selectSprite = null;
        }
    }

    [ContextMenu("CheckAllSprites")]
    public void CheckAllSprites()
    {
        for (int i = 0; i < info.Count; i++)
        {
            // Every entry is loaded, including disabled ones.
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
/// Per-item data for mode 3; Load copies color and type onto the item's Mode3_SelectColor.
/// </summary>
[System.Serializable]
public class OptimItemInfo_Mode3 : OptimItemInfo_Par
{
    [Header("OptimPref_Mode3.cs")]
    public Color color;
    public Mode3_SelectColor_Type type;
}
