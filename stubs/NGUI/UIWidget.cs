// Plain stand-in for NGUI, written for this project (not NGUI's code): a widget, only its
// depth, its size and its colour. Nothing is drawn.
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

    [SerializeField]
    private Color mColor = new Color(1f, 1f, 1f, 1f);

    /// <summary>The tint it would be drawn with; white by default.</summary>
    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    /// <summary>Size in pixels, centred on the object's position.</summary>
    [SerializeField]
    private int mWidth = 100;

    [SerializeField]
    private int mHeight = 100;

    /// <summary>The corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector3 p = transform.position;
            float x0 = p.x - mWidth * 0.5f;
            float x1 = p.x + mWidth * 0.5f;
            float y0 = p.y - mHeight * 0.5f;
            float y1 = p.y + mHeight * 0.5f;
            return new[] { new Vector3(x0, y0, p.z), new Vector3(x0, y1, p.z), new Vector3(x1, y1, p.z), new Vector3(x1, y0, p.z) };
        }
    }
}
