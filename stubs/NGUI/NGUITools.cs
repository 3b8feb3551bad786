// Plain stand-in for NGUI, written for this project (not NGUI's code): the helpers the
// client's scripts call, working on the engine stand-in.
using UnityEngine;

/// <summary>Helpers for UI objects: showing, adding, destroying and ordering them.</summary>
public static class NGUITools
{
    /// <summary>Activates or deactivates the object; nothing happens for null.</summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    /// <summary>Instantiates the prefab as a child of <paramref name="parent"/> (a root if null).</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return Object.Instantiate(prefab, parent != null ? parent.transform : null);
    }

    /// <summary>Destroys the object at the end of the frame; nothing happens for null.</summary>
    public static void Destroy(Object obj)
    {
        if (obj != null)
        {
            Object.Destroy(obj);
        }
    }

    /// <summary>
    /// Raises the depth of every panel in the object's tree by <paramref name="adjustment"/>; a
    /// tree without panels has the depth of its widgets raised instead.
    /// </summary>
    public static void AdjustDepth(GameObject go, int adjustment)
    {
        if (go == null)
        {
            return;
        }
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
        if (panels.Length > 0)
        {
            foreach (UIPanel panel in panels)
            {
                panel.depth += adjustment;
            }
            return;
        }
        foreach (UIWidget widget in go.GetComponentsInChildren<UIWidget>(true))
        {
            widget.depth += adjustment;
        }
    }
}
