using System;
using UnityEngine;

[Serializable]
public class Canvas_Main_Menu : MonoBehaviour
{
    /// <summary>
    /// Which window is on top of the main menu: 0 the menu itself, 1 the special offer.
    /// </summary>
    [NonSerialized]
    public static int canvas_layer;
}
