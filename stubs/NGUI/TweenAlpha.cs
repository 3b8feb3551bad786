// Plain stand-in for NGUI, written for this project (not NGUI's code): an alpha tween, only
// the type. Nothing fades.
using UnityEngine;

/// <summary>Fades its object's widgets in or out.</summary>
public class TweenAlpha : MonoBehaviour
{
}
