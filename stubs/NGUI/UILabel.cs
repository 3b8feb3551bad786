// Plain stand-in for NGUI, written for this project (not NGUI's code): a label, only its text.
// Nothing is drawn.
using UnityEngine;

/// <summary>A widget showing a line of text.</summary>
public class UILabel : UIWidget
{
    [SerializeField]
    private string mText = string.Empty;

    public string text
    {
        get { return mText; }
        set { mText = value; }
    }
}
