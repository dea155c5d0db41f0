/*
 * Runs both scenes from start to finish and prints what they hold. For the make menu it prints the
 * info entries after four context menu items, then the grid after LoadCor and one frame end. For
 * the colour menu it prints the swatches after as many frame ends as loading needs, with
 * PainterGame's Up and Down counts.
 */
using System;
using System.Linq;
using UnityEngine;

// The host's part: builds the scenes, runs a few context menu items as the Inspector would, sets
// the menus loading and ends the frames.
var make = Scene.BuildMakeMenu();
// Set_Prices_StartAndAdditional reads these two, giving the four entries 100, 150, 200 and 250, as
// EditorHelperTests checks.
make.fe_startPrice = 100;
make.fe_additionalPrice = 50;
foreach (var item in new[] { "Set_NUM", "Set_settingsNum", "Set_Prices_StartAndAdditional", "Set_CurrencyType_Money" })
{
    Host.RunContextMenu(make, item);
}

Console.WriteLine("Make menu info after Set_NUM, Set_settingsNum, Set_Prices_StartAndAdditional, Set_CurrencyType_Money:");
foreach (var entry in make.info)
{
    Console.WriteLine($"  NUM {entry.NUM}, settingsNum {entry.settingsNum}, price {entry.price}, currency {entry.currencyType}");
}

make.LoadCor();
// LoadCor fills sceneObjects only when this frame end resumes it, so without it the grid printed
// below would be empty.
Host.EndFrame();

Console.WriteLine("Make menu grid:");
foreach (var (item, i) in make.sceneObjects.Cast<OptimPref_Make>().Select((item, i) => (item, i)))
{
    var sprite = item.ui2dSprite;
    var button = item.mode4Button;
    Console.WriteLine($"  item {i}: active {item.gameObject.activeSelf}, sprite {sprite.sprite2D?.name ?? "none"} {sprite.width}x{sprite.height}, at {item.transform.localPosition}, "
        + $"type {button.type}, NUM {button.NUM}, settingsNum {button.settingsNum}, additional settings {button.isNeedEnableAdditionalSettings}, lock shows {item.lockItem.gameObject.activeSelf}");
}
Console.WriteLine($"Enabled items: {make.GetCountEnableItems()}");

var colours = Scene.BuildColourMenu();
colours.Load();
// frames ends up equal to the number of EndFrame calls; MenuTests shows the colour menu needs two.
int frames = 1;
while (Host.EndFrame() > 0)
{
    frames++;
}

Console.WriteLine($"Colour menu, loaded over {frames} frame ends:");
foreach (var (item, i) in colours.sceneObjects.Cast<OptimPref_Mode3>().Select((item, i) => (item, i)))
{
    Console.WriteLine($"  item {i}: active {item.gameObject.activeSelf}, tint {item.ui2dSprite.color}, type {item.mode3_SelectColor.type}, lock shows {item.lockItem.gameObject.activeSelf}");
}
Console.WriteLine($"PainterGame: {PainterGame.Instance.colorsUP.Count} Up, {PainterGame.Instance.colorsDown.Count} Down");
