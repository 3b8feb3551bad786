// Plain stand-in for NGUI, written for this project (not NGUI's code): a scroll view, only
// the type. Nothing scrolls.
using UnityEngine;

/// <summary>A panel whose contents can be dragged.</summary>
public class UIScrollView : MonoBehaviour
{
}
