// Plain stand-in for NGUI, written for this project (not NGUI's code): a button that calls a
// script's method by name when it is clicked.
using System.Reflection;
using UnityEngine;

/// <summary>
/// On the click NGUI sends to its object (OnClick), calls the method named functionName on the
/// scripts of target (its own object when null), with the button's object if the method takes
/// one argument.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;

    public string functionName;

    private void OnClick()
    {
        if (!enabled || string.IsNullOrEmpty(functionName))
        {
            return;
        }
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        GameObject receiver = target != null ? target : gameObject;
        foreach (MonoBehaviour script in receiver.GetComponentsInChildren<MonoBehaviour>(true))
        {
            MethodInfo method = script.gameObject == receiver ? script.GetType().GetMethod(functionName, flags) : null;
            if (method == null)
            {
                continue;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { gameObject });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException ?? e);
            }
        }
    }
}
