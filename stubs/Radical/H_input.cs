// Stand-in for the Radical helpers' H_input: the pointer read each frame (drag per button, double click), cursor showing and the axis inversion settings.
using UnityEngine;

public static class H_input
{
    /// <summary>Per pointer (0: left button or one finger, 1: right button or two fingers): dragging this frame.</summary>
    public static readonly bool[] Moving = new bool[2];
    /// <summary>Per pointer: how far it was dragged this frame, in screen heights.</summary>
    public static readonly Vector2[] Frame_delta = new Vector2[2];
    /// <summary>True on the frame of a second click within DoubleClickTime of the first.</summary>
    public static bool DoubleClickTap;
    public static float DoubleClickTime = 0.3f;

    public static bool Invert_X_axis;
    public static bool Invert_Y_axis;
    public static bool Invert_Zoom;

    /// <summary>Turns a mouse axis reading into screen heights, the unit of Frame_delta.</summary>
    public static float DivMultiplayer { get { return Screen.height > 0 ? 1f / Screen.height : 0f; } }

    static Vector3 lastMouse;
    static bool mouseKnown;
    static float lastClick = float.NegativeInfinity;

    static H_input()
    {
        Engine.FrameTick += ReadPointer;
    }

    public static void Hide_Cursor() { Cursor.visible = false; }
    public static void Show_Cursor() { Cursor.visible = true; }

    // Runs each frame after Update, before LateUpdate where the cameras read it.
    static void ReadPointer()
    {
        Vector3 mouse = Input.mousePosition;
        Vector2 delta = Vector2.zero;
        if (mouseKnown && Screen.height > 0)
            delta = new Vector2((mouse.x - lastMouse.x) / Screen.height, (mouse.y - lastMouse.y) / Screen.height);
        lastMouse = mouse;
        mouseKnown = true;

        for (int i = 0; i < Moving.Length; i++)
        {
            bool pressed = Input.GetMouseButtonDown(i);
            Moving[i] = pressed && delta != Vector2.zero;
            Frame_delta[i] = pressed ? delta : Vector2.zero;
        }

        DoubleClickTap = false;
        if (Input.GetMouseButtonDown(0))
        {
            if (Time.unscaledTime - lastClick <= DoubleClickTime)
            {
                DoubleClickTap = true;
                lastClick = float.NegativeInfinity;
            }
            else lastClick = Time.unscaledTime;
        }
    }
}
