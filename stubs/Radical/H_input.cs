// Stand-in for the Radical helpers' H_input: the pointer's drags and double click, cursor showing and the axis inversion
// settings. The player drives no mouse, so no pointer ever drags or double-clicks.
using UnityEngine;

public static class H_input
{
    /// <summary>Per pointer (0: left button or one finger, 1: right button or two fingers): dragging this frame.</summary>
    public static readonly bool[] Moving = new bool[2];
    /// <summary>Per pointer: how far it was dragged this frame, in screen heights.</summary>
    public static readonly Vector2[] Frame_delta = new Vector2[2];
    public static bool DoubleClickTap;

    public static bool Invert_X_axis;
    public static bool Invert_Y_axis;
    public static bool Invert_Zoom;

    /// <summary>Turns a mouse axis reading into screen heights, the unit of Frame_delta.</summary>
    public static float DivMultiplayer { get { return Screen.height > 0 ? 1f / Screen.height : 0f; } }

    public static void Hide_Cursor() { Cursor.visible = false; }
    public static void Show_Cursor() { Cursor.visible = true; }
}
