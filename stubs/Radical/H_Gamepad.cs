// Stand-in for the Radical helpers' H_Gamepad: the gamepad's sticks and d-pad. The stand-in's player reads its input from standard input and has no gamepad, so the sticks read 0 and the d-pad is released.
public static class H_Gamepad
{
    /// <summary>Left stick, -1 (left) to 1 (right); 0 with no gamepad.</summary>
    public static float Input_LStick_X { get { return 0f; } }
    /// <summary>Left stick, -1 (down) to 1 (up); 0 with no gamepad.</summary>
    public static float Input_LStick_Y { get { return 0f; } }
    public static float Input_RStick_X { get { return 0f; } }
    public static float Input_RStick_Y { get { return 0f; } }

    /// <summary>D-pad directions held down; released with no gamepad.</summary>
    public static bool L_Up_KeyDowned { get { return false; } }
    public static bool L_Down_KeyDowned { get { return false; } }
    public static bool L_Left_KeyDowned { get { return false; } }
    public static bool L_Right_KeyDowned { get { return false; } }
}
