// Stand-in for the RTS Camera asset's RtsCameraMouse: mouse controls of the RtsCamera on the same object (right drag turns and tilts, shift + right drag moves, middle drag pans, the wheel zooms).
using UnityEngine;

public class RtsCameraMouse : MonoBehaviour
{
    /// <summary>Units moved over the map per screen height dragged (shift + right button).</summary>
    public float MoveSpeed = 400f;
    /// <summary>Units panned per screen height dragged (middle button).</summary>
    public float PanSpeed = 400f;
    /// <summary>Degrees turned per screen height dragged sideways (right button).</summary>
    public float RotateSpeed = 400f;
    /// <summary>Degrees tilted per screen height dragged up or down (right button).</summary>
    public float TiltSpeed = 400f;
    /// <summary>Units zoomed per second per wheel notch.</summary>
    public float ZoomSpeed = 5000f;

    Vector3 lastMouse;
    bool mouseKnown;

    void OnEnable() { mouseKnown = false; }

    void Update()
    {
        Vector3 mouse = Input.mousePosition;
        Vector2 drag = Vector2.zero;
        if (mouseKnown && Screen.height > 0)
            drag = new Vector2((mouse.x - lastMouse.x) / Screen.height, (mouse.y - lastMouse.y) / Screen.height);
        lastMouse = mouse;
        mouseKnown = true;

        RtsCamera[] rts = GetComponents<RtsCamera>();
        if (rts.Length == 0) return;
        RtsCamera cam = rts[0];

        float wheel = Input.GetAxis("Mouse ScrollWheel");
        if (wheel != 0f) cam.Zoom(-wheel * ZoomSpeed * Time.deltaTime);

        if (drag == Vector2.zero) return;
        Vector3 right = transform.right; right.y = 0f; right = right.normalized;
        Vector3 ahead = transform.forward; ahead.y = 0f; ahead = ahead.normalized;
        if (Input.GetMouseButtonDown(1))
        {
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                cam.Move(-(right * drag.x + ahead * drag.y) * MoveSpeed);
            else
            {
                cam.Rotate(drag.x * RotateSpeed);
                cam.Tilt(-drag.y * TiltSpeed);
            }
        }
        else if (Input.GetMouseButtonDown(2))
            cam.Move(-(transform.right * drag.x + transform.up * drag.y) * PanSpeed);
    }
}
