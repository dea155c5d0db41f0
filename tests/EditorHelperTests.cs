/*
 * Checks the make and colour menus' context menu items by invoking them by name through
 * Host.RunContextMenu and comparing the info entries afterwards. Each test builds its own scene,
 * and the items in one Run call go in the order given, so later items see what earlier ones set.
 */
using System.IO;
using System.Linq;
using Pet;
using UnityEngine;
using Xunit;

/// <summary>
/// The [ContextMenu] items, run as the Inspector runs them.
/// </summary>
public class EditorHelperTests
{
    /// <summary>
    /// A name the component has no item for makes Host.RunContextMenu throw ArgumentException,
    /// which fails the test.
    /// </summary>
    static void Run(Component menu, params string[] items)
    {
        foreach (var item in items)
        {
            Host.RunContextMenu(menu, item);
        }
    }

    [Fact]
    public void NumberingCountsOnFromTheFirstEntry()
    {
        var menu = Scene.BuildMakeMenu();

        Run(menu, "Set_NUM");
        // Entry 0 keeps its scene NUM of 5 and each later entry gets one more, disabled entry 2
        // included.
        Assert.Equal(new[] { 5, 6, 7, 8 }, menu.info.Select(entry => entry.NUM));

        Run(menu, "Set_NUM_Inverse");
        // The inverse also counts from entry 0's 5, not from 8, going down by one per entry.
        Assert.Equal(new[] { 5, 4, 3, 2 }, menu.info.Select(entry => entry.NUM));
    }

    [Fact]
    public void PricesFromStartAndAdditionalOrFromAnArray()
    {
        var menu = Scene.BuildMakeMenu();
        menu.fe_startPrice = 100;
        menu.fe_additionalPrice = 50;
        Run(menu, "Set_Prices_StartAndAdditional");
        // Entry 3 gets 100 + 3 × 50 = 250.
        Assert.Equal(new[] { 100, 150, 200, 250 }, menu.info.Select(entry => entry.price));

        menu.fe_pricesArray = new[] { 10, 0, 30, 40 };
        Run(menu, "Set_PricesFromArray");
        // The 0 in the array leaves entry 1's price as the previous step set it, 150.
        Assert.Equal(new[] { 10, 150, 30, 40 }, menu.info.Select(entry => entry.price));
    }

    [Fact]
    public void OneValueForAllEntries()
    {
        var menu = Scene.BuildMakeMenu();
        // Mode4_TypeBtn names no values, so a cast gives one that differs from the default 0.
        menu.fe_mode4Type = (Mode4_TypeBtn)2;
        menu.fe_isNEAS = true;
        Run(menu, "Set_Mode4Type", "Set_IsNEAS", "Set_LockItemType_Simple", "Set_CurrencyType_Crystals");
        // Each item sets one field on every entry, disabled entry 2 included.
        Assert.All(menu.info, entry => Assert.Equal(((Mode4_TypeBtn)2, true, TypeOfLock.Simple, CurrencyType.Crystals),
            (entry.type, entry.isNeedEnableAdditionalSettings, entry.typeLock, entry.currencyType)));

        Run(menu, "Set_CurrencyType_Money");
        Assert.All(menu.info, entry => Assert.Equal(CurrencyType.Money, entry.currencyType));

        var colours = Scene.BuildColourMenu();
        // The colour menu has the same currency items, and the last one run wins.
        Run(colours, "Set_CurrencyType_Crystals", "Set_CurrencyType_Money");
        Assert.All(colours.info, entry => Assert.Equal(CurrencyType.Money, entry.currencyType));
    }

    [Fact]
    public void SpritesGiveTheirNamesAndMissingOnesAreLogged()
    {
        var menu = Scene.BuildMakeMenu();
        menu.fe_sprites = new[] { new Sprite { name = "picked" }, null };
        Run(menu, "Set_Sprites", "Set_SpriteNames", "Set_DeleteAllSprites");
        // Entry 0 takes the picked sprite's name, entries 2 and 3 lie beyond the two-element array
        // and keep make_1, and after Set_DeleteAllSprites no entry holds a selectSprite.
        Assert.Equal(new[] { "picked", null, "make_1", "make_1" }, menu.info.Select(entry => entry.nameSprite));
        Assert.All(menu.info, entry => Assert.Null(entry.selectSprite));

        menu.info[2].nameSprite = "missing_disabled";
        menu.info[3].nameSprite = "missing";
        // Debug.LogError writes to Console.Error, so swapping it captures what ResourcesLoader
        // logs; the finally restores it even if the item throws.
        var errors = new StringWriter();
        var console = System.Console.Error;
        System.Console.SetError(errors);
        try
        {
            // Paths are resourceSpritesPath plus nameSprite, so entry 0 is looked up at
            // Make/picked.
            Run(menu, "CheckAllSprites");
        }
        finally
        {
            System.Console.SetError(console);
        }
        // Entry 1's customPath is there; entry 2 is disabled.
        Assert.Equal(new[] { "Sprite not found : Make/picked", "Sprite not found : Make/missing", "" },
            errors.ToString().Split(System.Environment.NewLine));
    }

    [Fact]
    public void CopySettingsFromOldObjects()
    {
        var menu = Scene.BuildMakeMenu();
        // A loose copy of the prefab serves as an old item whose settings are read back.
        var old = Object.Instantiate(menu.sceneObjectPrefab, null).GetComponent<OptimPref_Make>();
        old.mode4Button.NUM = 7;
        old.mode4Button.settingsNum = 3;
        old.lockItem.price = 900;
        old.lockItem.itemIndex = 12;
        old.lockItem.typeLock = TypeOfLock.Simple;
        old.lockItem.currencyType = CurrencyType.Crystals;
        // The hidden lock reads back as IsEnableLockItem false.
        old.lockItem.gameObject.SetActive(false);
        // The null entry still yields an info entry, holding defaults: not enabled, NUM 0, lock
        // enabled, price 100, lock type Shop.
        menu.fe_oldObjects = new[] { old.gameObject, null };

        Run(menu, "Set_CopySettingsFromOldObjects");

        // The list is replaced with one entry per old object, so the scene's four entries are
        // gone.
        Assert.Equal(2, menu.info.Count);
        var copied = menu.info[0];
        Assert.Equal((true, 7, 3, false, 900, 12, TypeOfLock.Simple, CurrencyType.Crystals),
            (copied.IsEnableItem, copied.NUM, copied.settingsNum, copied.IsEnableLockItem, copied.price, copied.itemIndex, copied.typeLock, copied.currencyType));
        var fresh = menu.info[1];
        Assert.Equal((false, 0, true, 100, TypeOfLock.Shop),
            (fresh.IsEnableItem, fresh.NUM, fresh.IsEnableLockItem, fresh.price, fresh.typeLock));
    }

    [Fact]
    public void ColoursFromAnArrayAndAllUp()
    {
        var menu = Scene.BuildColourMenu();
        menu.fe_colorsArray = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
        Run(menu, "Set_ColorsFromArray", "Set_AllColorsUp");

        // Three colours for ten entries: only the first three change, and entry 9 keeps its scene
        // colour 9 / 10f = 0.9, 0.5, 0.5.
        Assert.Equal(menu.fe_colorsArray, menu.info.Take(3).Select(entry => entry.color));
        Assert.Equal(new Color(0.9f, 0.5f, 0.5f), menu.info[9].color);
        Assert.All(menu.info.Take(3), entry => Assert.Equal(Mode3_SelectColor_Type.Up, entry.type));
        // Entry 4 stays Down after Set_AllColorsUp, so that item does not turn every entry Up.
        Assert.Equal(Mode3_SelectColor_Type.Down, menu.info[4].type);
    }
}
