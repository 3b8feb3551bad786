// Plain stand-in for NGUI, written for this project (not NGUI's code): the marker of the
// UI's root object.
using UnityEngine;

/// <summary>Marks the root object that the UI's layers hang under.</summary>
public class UIRoot : MonoBehaviour
{
}
