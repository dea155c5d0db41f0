/*
 * Shared base for components that build a scrollable grid of item objects from serialized per-item
 * data. It holds the grid, prefab, sprite path and size settings that subclasses read in Load. It
 * also provides helpers that collect existing grid children, instantiate more, apply grid layout
 * and reset the scroll view. LoadCor defers the subclass's Load to the end of the current frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Optim_Par : MonoBehaviour
{
    public string categoryName;

    [Header("ResourceSpritesPath")]
    public string resourceSpritesPath;

    [Header("Objects On Scene")]
    public List<OptimPref_Par> sceneObjects;

    [Header("Scene Object Prefab")]
    public GameObject sceneObjectPrefab;

    [Header("Grid For Select Items")]
    public UIGrid gridItems;
    public UIGridSettings gridItemsSettings;
    public UIScrollView itemsScrollView;

    [Header("Sprite Size")]
    public int itemsSizeX;
    public int itemsSizeY;

    [Header("For Editor")]
    public Sprite[] fe_sprites;
    public int fe_startPrice;
    public int fe_additionalPrice;
    public int[] fe_pricesArray;
    public GameObject[] fe_oldObjects;

    #region LoadScene
    public virtual void Load()
    {

    }
    public void LoadCor()
    {
        StartCoroutine(Load_Cor());
    }
    IEnumerator Load_Cor()
    {
        yield return new WaitForEndOfFrame();

        Load();
    }
    public void RepositionScrollView()
    {
        if (itemsScrollView == null)
        {
            // The scroll view is looked up once in the parents of gridItems and then cached. If
            // none is found, the reset is skipped.
            itemsScrollView = gridItems.transform.GetComponentInParent<UIScrollView>();
        }

        if (itemsScrollView != null)
        {
            itemsScrollView.ResetPosition();
        }
    }
    #endregion

    #region Other
    public virtual void FindAllItemsOnScene()
    {
        // Rebuilds the list from the direct children of gridItems in child order, ignoring
        // children without an OptimPref_Par.
        sceneObjects.Clear();

        OptimPref_Par optimPref_Par;

        for (int i = 0; i < gridItems.transform.childCount; i++)
        {
            optimPref_Par = gridItems.transform.GetChild(i).GetComponent<OptimPref_Par>();

            if (optimPref_Par != null)
            {
                sceneObjects.Add(optimPref_Par);
            }
        }
    }

    public virtual void CreateMoreObjects(int count)
    {
        for (int i = 0; i < count; i++)
        {
            var go = Instantiate(sceneObjectPrefab, gridItems.transform);

            sceneObjects.Add(go.GetComponent<OptimPref_Par>());
        }
    }

    public virtual int GetCountEnableItems()
    {
        int count = 0;
        for (int i = 0; i < sceneObjects.Count; i++)
        {
            if (sceneObjects[i].gameObject.activeSelf)
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Copies the layout onto the grid and enables it; rowLimit becomes maxPerLine.
    /// </summary>
    public static void SetGridSettings(UIGrid grid, UIGridSettings settings)
    {
        grid.transform.localPosition = settings.positionGrid;
        grid.arrangement = settings.arrangement;
        grid.cellWidth = settings.cellWidth;
        grid.cellHeight = settings.cellHeight;
        grid.maxPerLine = settings.rowLimit;
        grid.enabled = true;
    }
    #endregion
}
[System.Serializable]
public class UIGridSettings
{
    public Vector3 positionGrid;
    public UIGrid.Arrangement arrangement;
    public float cellWidth;
    public float cellHeight;
    /// <summary>
    /// Defaults to two items per line.
    /// </summary>
    public int rowLimit = 2;
}
/// <summary>
/// IsEnableItem defaults to false, so Load hides a freshly added entry until it is enabled. The
/// lock defaults to a Shop lock priced at 100 that is locked on start.
/// </summary>
[System.Serializable]
public class OptimItemInfo_Par
{
    [Header("Enable")]
    public bool IsEnableItem;

    [Header("UI2dSprite")]
    public Sprite selectSprite;
    public string nameSprite;
    public string customPath;

    [Header("LockItem.cs")]
    public bool IsEnableLockItem = true;
    public Pet.CurrencyType currencyType;
    public TypeOfLock typeLock = TypeOfLock.Shop;
    public int itemIndex;
    public bool useGlobalLock;
    public bool lockOnStart = true;
    public int price = 100;
}
