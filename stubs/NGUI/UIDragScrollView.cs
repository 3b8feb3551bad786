// Plain stand-in for NGUI, written for this project (not NGUI's code): the link from a
// widget to the scroll view that dragging it would move. Nothing is dragged.
using UnityEngine;

/// <summary>Dragging its object drags the scroll view, while enabled.</summary>
public class UIDragScrollView : MonoBehaviour
{
    /// <summary>The scroll view dragged.</summary>
    public UIScrollView scrollView;
}
