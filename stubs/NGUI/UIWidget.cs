// Plain stand-in for NGUI, written for this project (not NGUI's code): a widget, only its
// depth. Nothing is drawn.
using UnityEngine;

/// <summary>A drawn UI element; within its panel, a widget of higher depth is drawn on top.</summary>
public class UIWidget : MonoBehaviour
{
    [SerializeField]
    private int mDepth;

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }
}
