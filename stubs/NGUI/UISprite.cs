// Plain stand-in for NGUI, written for this project (not NGUI's code): a sprite, only the
// name of its picture. Nothing is drawn.
using UnityEngine;

/// <summary>A widget showing a picture from an atlas, by name.</summary>
public class UISprite : UIWidget
{
    [SerializeField]
    private string mSpriteName = string.Empty;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }
}
