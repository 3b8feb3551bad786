// Plain stand-in for NGUI, written for this project (not NGUI's code): keeps one child of its
// object at the centre of the view, moving its object at once (no spring).
using UnityEngine;

/// <summary>
/// Centres a child: moves its own object so that the child sits on its parent's origin (the
/// view's centre), then calls onFinished.
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnFinished();

    /// <summary>Called each time a child has been centred.</summary>
    public OnFinished onFinished;

    private GameObject mCenteredObject;

    /// <summary>The child centred last; null before any.</summary>
    public GameObject centeredObject
    {
        get { return mCenteredObject; }
    }

    /// <summary>Centres the active child nearest to the view's centre; nothing happens without one.</summary>
    public void Recenter()
    {
        Vector3 centre = transform.parent != null ? transform.parent.position : Vector3.zero;
        Transform nearest = null;
        float best = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            Vector3 d = child.position - centre;
            float distance = d.x * d.x + d.y * d.y;
            if (child.gameObject.activeSelf && distance < best)
            {
                best = distance;
                nearest = child;
            }
        }
        if (nearest != null)
        {
            CenterOn(nearest);
        }
    }

    /// <summary>Centres the given child.</summary>
    public void CenterOn(Transform target)
    {
        Vector3 centre = transform.parent != null ? transform.parent.position : Vector3.zero;
        transform.position = transform.position + (centre - target.position);
        mCenteredObject = target.gameObject;
        if (onFinished != null)
        {
            onFinished();
        }
    }
}
