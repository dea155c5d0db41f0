using System.Collections.Generic;
using UnityEngine;
using Pet;

/// <summary>
/// The host's part: builds in code the scenes that the scene files would hold, wired as the
/// Inspector would wire them.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The make menu: a scroll view holding a grid with one item already under it, and four
    /// entries in info (one disabled, one with customPath, one with its lock turned off).
    /// </summary>
    public static Optim_Make BuildMakeMenu()
    {
        var prefab = new GameObject("MakeItem");
        var item = prefab.AddComponent<OptimPref_Make>();
        item.ui2dSprite = prefab.AddComponent<UI2DSprite>();
        item.mode4Button = prefab.AddComponent<Mode4_Button>();
        item.lockItem = AddLock(prefab);

        var menu = new GameObject("MakeMenu").AddComponent<Optim_Make>();
        SetUpMenu(menu, "Make", prefab);
        menu.info = new List<OptimItemInfo_Make>
        {
            new OptimItemInfo_Make { IsEnableItem = true, nameSprite = "make_0", NUM = 5, settingsNum = 1 },
            new OptimItemInfo_Make { IsEnableItem = true, customPath = "Custom/special", itemIndex = 1, lockOnStart = false, currencyType = CurrencyType.Crystals },
            new OptimItemInfo_Make { IsEnableItem = false, nameSprite = "make_1", itemIndex = 2 },
            new OptimItemInfo_Make { IsEnableItem = true, nameSprite = "make_1", IsEnableLockItem = false, isNeedEnableAdditionalSettings = true },
        };
        return menu;
    }

    /// <summary>
    /// The colour menu and its PainterGame: ten swatches, 0-3 Up, 4-7 Down with 7 disabled, 8-9
    /// Additional; the first four are free.
    /// </summary>
    public static Optim_Mode3 BuildColourMenu()
    {
        new GameObject("PainterGame").AddComponent<PainterGame>();

        var prefab = new GameObject("Swatch");
        var item = prefab.AddComponent<OptimPref_Mode3>();
        item.ui2dSprite = prefab.AddComponent<UI2DSprite>();
        item.mode3_SelectColor = prefab.AddComponent<Mode3_SelectColor>();
        item.lockItem = AddLock(prefab);

        var menu = new GameObject("ColourMenu").AddComponent<Optim_Mode3>();
        SetUpMenu(menu, "Colours", prefab);
        menu.info = new List<OptimItemInfo_Mode3>();
        for (int i = 0; i < 10; i++)
        {
            menu.info.Add(new OptimItemInfo_Mode3
            {
                IsEnableItem = i != 7,
                nameSprite = "swatch",
                color = new Color(i / 10f, 0.5f, 0.5f),
                type = i < 4 ? Mode3_SelectColor_Type.Up : i < 8 ? Mode3_SelectColor_Type.Down : Mode3_SelectColor_Type.Additional,
                itemIndex = i,
                lockOnStart = i >= 4,
                price = 50,
            });
        }
        return menu;
    }

    static CustomCurrencyLI AddLock(GameObject item)
    {
        var lockObject = new GameObject("Lock");
        lockObject.transform.SetParent(item.transform);
        return lockObject.AddComponent<CustomCurrencyLI>();
    }

    static void SetUpMenu(Optim_Par menu, string categoryName, GameObject prefab)
    {
        var scrollView = new GameObject("ScrollView");
        scrollView.transform.localPosition = new Vector3(0, 200, 0);
        scrollView.AddComponent<UIScrollView>();

        var grid = new GameObject("Grid");
        grid.transform.SetParent(scrollView.transform);
        Object.Instantiate(prefab, grid.transform);

        menu.categoryName = categoryName;
        menu.resourceSpritesPath = categoryName + "/";
        menu.sceneObjects = new List<OptimPref_Par>();
        menu.sceneObjectPrefab = prefab;
        menu.gridItems = grid.AddComponent<UIGrid>();
        menu.gridItemsSettings = new UIGridSettings { positionGrid = new Vector3(-60, 0, 0), cellWidth = 120, cellHeight = 120 };
        menu.itemsSizeX = 100;
        menu.itemsSizeY = 100;
    }
}
