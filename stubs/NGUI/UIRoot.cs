// Plain stand-in for NGUI, written for this project (not NGUI's code): the marker of the
// UI's root object, and the list of the enabled ones.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Marks the root object that the UI's layers hang under.</summary>
public class UIRoot : MonoBehaviour
{
    /// <summary>The enabled UI roots, in the order they were enabled.</summary>
    public static List<UIRoot> list = new List<UIRoot>();

    private void OnEnable()
    {
        list.Add(this);
    }

    private void OnDisable()
    {
        list.Remove(this);
    }
}
