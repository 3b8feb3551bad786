// Plain stand-in for NGUI, written for this project (not NGUI's code): a panel, only its
// depth. Nothing is drawn.
using UnityEngine;

/// <summary>A group of widgets drawn together; a panel of higher depth is drawn on top.</summary>
public class UIPanel : MonoBehaviour
{
    [SerializeField]
    private int mDepth;

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }
}
