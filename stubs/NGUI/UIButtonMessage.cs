// Plain stand-in for NGUI, written for this project (not NGUI's code): a button that calls a
// script's method by name when it is clicked.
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
        UICamera.Notify(target != null ? target : gameObject, functionName, gameObject);
    }
}
