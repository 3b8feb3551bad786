// Plain stand-in for NGUI, written for this project (not NGUI's code): a click on its object
// centres it in the UICenterOnChild above it.
using UnityEngine;

/// <summary>On the click NGUI sends to its object (OnClick), the nearest UICenterOnChild above centres it.</summary>
public class UICenterOnClick : MonoBehaviour
{
    private void OnClick()
    {
        for (Transform t = transform.parent; t != null; t = t.parent)
        {
            UICenterOnChild center = t.GetComponent<UICenterOnChild>();
            if (center != null)
            {
                center.CenterOn(transform);
                return;
            }
        }
    }
}
