/*
 * Loads the two built scenes and checks the grid items they produce, along with coroutine timing.
 * The make menu fills nothing until one frame end. The colour menu tints item 0 at once, has item
 * 8 tinted by the first frame end and item 9 only after the second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's frames, PlayerPrefs and PainterGame.Instance are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void MakeMenuFillsTheGridFromInfo()
    {
        var menu = Scene.BuildMakeMenu();
        var scrollView = menu.gridItems.transform.parent;
        // Moving the scroll view away shows that loading returns it to 0, 200, 0, where it stood
        // when UIScrollView woke.
        scrollView.localPosition = new Vector3(0, -300, 0);

        menu.LoadCor();
        // LoadCor has only started; the items come at the frame end below.
        Assert.Empty(menu.sceneObjects);
        Host.EndFrame();

        var items = menu.sceneObjects.Cast<OptimPref_Make>().ToList();
        Assert.Equal(4, items.Count);
        // Each item's parts point into its own copy, not into the prefab, through Instantiate's
        // field remapping.
        Assert.All(items, item => Assert.Same(item.gameObject, item.mode4Button.gameObject));
        Assert.All(items, item => Assert.Same(item.transform, item.lockItem.transform.parent));
        // Disabled entry 2 gets an inactive item rather than none, so item indexes match info.
        Assert.Equal(new[] { true, true, false, true }, items.Select(item => item.gameObject.activeSelf));
        // Entry 1's customPath replaces the category path and its last part names the sprite; the
        // disabled item gets no sprite.
        Assert.Equal(new[] { "make_0", "special", null, "make_1" }, items.Select(item => item.ui2dSprite.sprite2D?.name));
        Assert.Equal(100, items[3].ui2dSprite.height);
        Assert.Equal(5, items[0].mode4Button.NUM);
        Assert.True(items[3].mode4Button.isNeedEnableAdditionalSettings);
        Assert.True(items[0].lockItem.gameObject.activeSelf);
        Assert.False(items[1].lockItem.gameObject.activeSelf);
        Assert.False(items[3].lockItem.gameObject.activeSelf);
        Assert.Equal(new Vector3(-60, 0, 0), menu.gridItems.transform.localPosition);
        // The grid moves to -60, 0, 0; with 120-wide cells and two per line, item 1 sits at 120, 0
        // and item 3 at 0, -120, because inactive item 2 takes no cell.
        Assert.Equal(new Vector3(120, 0, 0), items[1].transform.localPosition);
        Assert.Equal(new Vector3(0, -120, 0), items[3].transform.localPosition);
        Assert.Equal(new Vector3(0, 200, 0), scrollView.localPosition);
        Assert.Equal(3, menu.GetCountEnableItems());

        // Keeping only entry 0 and loading again hides the three surplus items rather than
        // removing them; items still holds the same objects.
        menu.info.RemoveRange(1, 3);
        menu.Load();
        Assert.Equal(new[] { true, false, false, false }, items.Select(item => item.gameObject.activeSelf));
        Assert.Equal(1, menu.GetCountEnableItems());
    }

    [Fact]
    public void ColourMenuTintsSwatchesAndRegistersUpAndDown()
    {
        var menu = Scene.BuildColourMenu();
        menu.Load();
        // Ends frames until no routine waits, however many the loading needs.
        while (Host.EndFrame() > 0)
        {
        }

        var swatches = menu.sceneObjects.Cast<OptimPref_Mode3>().Select(item => item.mode3_SelectColor).ToList();
        Assert.Equal(10, swatches.Count);
        Assert.Equal(menu.info[9].color, swatches[9].GetComponent<UI2DSprite>().color);
        Assert.Equal(Mode3_SelectColor_Type.Additional, swatches[9].type);
        Assert.False(swatches[7].gameObject.activeSelf);
        // Only Up and Down swatches register, in order; disabled 7 and Additional 8 and 9 are left
        // out.
        Assert.Equal(swatches.Take(4), PainterGame.Instance.colorsUP);
        Assert.Equal(swatches.Skip(4).Take(3), PainterGame.Instance.colorsDown);
        // The first four have lockOnStart false, so their locks stay hidden, while 4's shows
        // because PlayerPrefs holds no unlock for it.
        Assert.False(swatches[0].GetComponent<OptimPref_Mode3>().lockItem.gameObject.activeSelf);
        Assert.True(swatches[4].GetComponent<OptimPref_Mode3>().lockItem.gameObject.activeSelf);
    }

    [Fact]
    public void ColourMenuWaitsForTheFrameEndBeforeItems1And9()
    {
        var menu = Scene.BuildColourMenu();
        menu.Load();
        var tints = menu.sceneObjects.Cast<OptimPref_Mode3>().Select(item => item.ui2dSprite).ToList();

        // Item 0 is tinted before any frame end.
        Assert.Equal(menu.info[0].color, tints[0].color);
        Assert.NotEqual(menu.info[1].color, tints[1].color);
        // One routine still waits after the first frame end.
        Assert.Equal(1, Host.EndFrame());
        Assert.Equal(menu.info[8].color, tints[8].color);
        Assert.NotEqual(menu.info[9].color, tints[9].color);
        Assert.Equal(0, Host.EndFrame());
        Assert.Equal(menu.info[9].color, tints[9].color);
    }
}
