/*
 * Static UGUI helpers that share no state and can be called in any order. They parent objects,
 * find transforms by name, and reuse or clone grid items. They also size a GridLayoutGroup's
 * RectTransform, map world points onto a canvas, and turn indices and consume types into colours
 * and labels.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UGUI常用操作
/// </summary>
public class UITools
{
    /// <summary>
    /// 添加
    /// </summary>
    public static Transform AddChild(GameObject go, Transform parent, float scale = 1)
    {
        // SetParent keeps the world position here, so the local position and scale are reset right
        // after it; rotation is left as it was.
        go.transform.SetParent(parent);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one * scale;
        return go.transform;
    }

    /// <summary>
    /// Depth-first search that checks t before its children, taking the children in order. It
    /// returns the first match or null, so duplicate names resolve to the earliest one in that
    /// order.
    /// </summary>
    public static Transform RecursiveSearch(Transform t, string name)
    {
        if (t.name == name) return t;
        if (t.childCount == 0) return null;
        Transform target = null;
        foreach (Transform child in t)
        {
            target = UITools.RecursiveSearch(child, name);
            if (target != null) break;
        }
        return target;
    }

    /// <summary>
    /// Reuses the existing child at i, or clones child 0 when i is past the end, so grid needs at
    /// least one child in that case. The clone has no parent, so the caller must attach it, for
    /// example with AddChild.
    /// </summary>
    public static Transform GetChildInstantiate(int i, Transform grid)
    {
        Transform item = i < grid.childCount ? grid.GetChild(i) : UnityEngine.GameObject.Instantiate(grid.GetChild(0).gameObject).transform;
        return item;
    }

    /// <summary>
    /// Sizes the grid by the items beyond the visible count. With cellSize.x 100, spacing.x 10,
    /// count 8 and viewShowCount 5, the width is 3 × 100 + 4 × 10 = 340; the other axis keeps its
    /// sizeDelta. A missing component logs an error and changes nothing.
    /// </summary>
    public static void SetGridSizeDelta(Transform grid, int count, int viewShowCount, bool isHorizontal = true)
    {
        GridLayoutGroup group = grid.GetComponent<GridLayoutGroup>();
        if (group == null)
        {
            Logger.Error("NotFind[GridLayoutGroup]Component!!");
            return;
        }
        RectTransform rectTrans = grid.GetComponent<RectTransform>();
        if (rectTrans == null)
        {
            Logger.Error("NotFind[RectTransform]Component!!");
            return;
        }
        if (isHorizontal)
        {
            float cellSizeWidth = group.cellSize.x * (count - viewShowCount);
            float spaceX = group.spacing.x * ((count - viewShowCount) + 1);
            rectTrans.sizeDelta = new Vector2((cellSizeWidth + spaceX), rectTrans.sizeDelta.y);
        }
        else
        {
            float cellSizeHeight = group.cellSize.y * (count - viewShowCount);
            float spaceY = group.spacing.y * ((count - viewShowCount) + 1);
            rectTrans.sizeDelta = new Vector2((rectTrans.sizeDelta.x), (cellSizeHeight + spaceY));
        }
    }

    /// <summary>
    /// Checks only t and its direct children, not deeper levels, and returns null when none of them
    /// matches.
    /// </summary>
    public static Transform OneRecursiveSearch(Transform t, string name)
    {
        if (t.name == name) return t;
        if (t.childCount == 0) return null;
        Transform target = null;
        foreach (Transform child in t)
        {
            if (child.name == name) return child;
        }
        return target;
    }

    /// <summary>
    /// Camera.main projects the world point to screen space; canvas.worldCamera then maps that
    /// screen point into the local space of the canvas RectTransform.
    /// </summary>
    public static Vector2 WorldPosToUIPos(Vector3 position,Canvas canvas)
    {
        Vector2 pos = new Vector2(0,0);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Camera.main.WorldToScreenPoint(position), canvas.worldCamera, out pos);
        return pos;
    }

    /// <summary>
    /// 将彩色字体值按照索引映射到Color类型
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static Color GetColor(int index)
    {
        // Indices 0 to 17 each select a fixed RRGGBBAA hex string. When TryParseHtmlString fails,
        // the index is logged and targetColor, as that call left it, is returned.
        Color targetColor = Color.white;
        string htmlString = string.Empty;
        switch (index)
        {
            case 0:
                htmlString = "85D5FFFF";
                break;
            case 1:
                htmlString = "A9A7FDFF";
                break;
            case 2:
                htmlString = "A3F08CFF";
                break;
            case 3:
                htmlString = "8285A9FF";
                break;
            case 4:
                htmlString = "4FE2F2FF";
                break;
            case 5:
                htmlString = "FFD663FF";
                break;
            case 6:
                htmlString = "71E2B6FF";
                break;
            case 7:
                htmlString = "BB8F7EFF";
                break;
            case 8:
                htmlString = "FFD6FDFF";
                break;
            case 9:
                htmlString = "FFFFFFFF";
                break;
            case 10:
                htmlString = "E8500BFF";
                break;
            case 11:
                htmlString = "DBFF00FF";
                break;
            case 12:
                htmlString = "8A8A8AFF";
                break;
            case 13:
                htmlString = "FF8952FF";
                break;
            case 14:
                htmlString = "525AFFFF";
                break;
            case 15:
                htmlString = "FFFCA8FF";
                break;
            case 16:
                htmlString = "66FF36FF";
                break;
            case 17:
                htmlString = "FFF4D7FF";
                break;
        }
        // The '#' prefix is added because TryParseHtmlString expects HTML colour syntax.
        if (ColorUtility.TryParseHtmlString("#" + htmlString, out targetColor)) return targetColor;
        Logger.Error("TheColorOfIndex = "+ index + " NotFind!!");
        return targetColor;
    }

    /// <summary>
    /// Maps each ConsumeType to its display unit label; any other value gives an empty string.
    /// </summary>
    public static string ConverConsumeTypeToString(ConsumeType type)
    {
        switch (type)
        {
            case ConsumeType.Gold:
                return "铜钱";
            case ConsumeType.Diamond:
                return "元宝";
            case ConsumeType.Rmb:
                return "元";
            default:
                return string.Empty;
        }
    }
}
