// Plain stand-in for NGUI, written for this project (not NGUI's code): a grid that lays its
// active children out in a row, in name order when sorted.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Places its active children cellWidth apart in a row, from its origin.</summary>
public class UIGrid : MonoBehaviour
{
    public enum Sorting
    {
        None,
        Alphabetic,
    }

    public delegate void OnReposition();

    /// <summary>Alphabetic: the children in the order of their names (ordinal); None: in child order.</summary>
    public Sorting sorting = Sorting.None;

    public float cellWidth = 200f;

    /// <summary>Set it to have the grid laid out at its next Update.</summary>
    public bool repositionNow;

    /// <summary>Called after each layout.</summary>
    public OnReposition onReposition;

    private void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>Lays the active children out now.</summary>
    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }
        if (sorting == Sorting.Alphabetic)
        {
            children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        for (int i = 0; i < children.Count; ++i)
        {
            children[i].localPosition = new Vector3(i * cellWidth, 0f, 0f);
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
