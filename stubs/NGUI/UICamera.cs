// Plain stand-in for NGUI, written for this project (not NGUI's code): the UI's camera and a
// press at a screen point. Nothing is drawn; world and screen are the same (see Camera).
using System;
using System.Reflection;
using UnityEngine;

/// <summary>The camera that shows the UI and sends it input.</summary>
[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
    /// <summary>The camera of the UICamera enabled last; null while none is.</summary>
    public static Camera currentCamera;

    private void OnEnable()
    {
        currentCamera = GetComponent<Camera>();
    }

    private void OnDisable()
    {
        if (currentCamera == GetComponent<Camera>())
        {
            currentCamera = null;
        }
    }

    /// <summary>
    /// Presses and releases at the screen point: the topmost active widget there (the highest
    /// panel depth, then the highest widget depth) gets OnPress(true), OnPress(false) and
    /// OnClick, as its scripts' messages; then <paramref name="onPressed"/> is called, also when
    /// no widget is there.
    /// </summary>
    public static void FakePress(Vector3 screenPoint, Action onPressed)
    {
        UIWidget target = null;
        foreach (UIRoot root in UIRoot.list)
        {
            foreach (UIWidget widget in root.gameObject.GetComponentsInChildren<UIWidget>(false))
            {
                if (widget.enabled && Contains(widget, screenPoint) && (target == null || !IsBelow(widget, target)))
                {
                    target = widget;
                }
            }
        }
        if (target != null)
        {
            Notify(target.gameObject, "OnPress", true);
            Notify(target.gameObject, "OnPress", false);
            Notify(target.gameObject, "OnClick", null);
        }
        onPressed();
    }

    private static bool Contains(UIWidget widget, Vector3 point)
    {
        Vector3[] corners = widget.worldCorners;
        return point.x >= corners[0].x && point.x <= corners[2].x && point.y >= corners[0].y && point.y <= corners[2].y;
    }

    /// <summary>Whether a is drawn under b.</summary>
    private static bool IsBelow(UIWidget a, UIWidget b)
    {
        int panelA = PanelDepth(a);
        int panelB = PanelDepth(b);
        return panelA != panelB ? panelA < panelB : a.depth < b.depth;
    }

    private static int PanelDepth(UIWidget widget)
    {
        for (Transform t = widget.transform; t != null; t = t.parent)
        {
            UIPanel panel = t.GetComponent<UIPanel>();
            if (panel != null)
            {
                return panel.depth;
            }
        }
        return 0;
    }

    /// <summary>Calls the method named <paramref name="message"/> on each script of the object, with the argument if it takes one.</summary>
    internal static void Notify(GameObject go, string message, object arg)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        foreach (MonoBehaviour script in go.GetComponentsInChildren<MonoBehaviour>(true))
        {
            MethodInfo method = script.gameObject == go ? script.GetType().GetMethod(message, flags) : null;
            if (method == null)
            {
                continue;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException ?? e);
            }
        }
    }
}
