// Stand-in for the RTS Camera asset's RtsCameraMouse: the mouse controls' speeds of the RtsCamera on the same object. The player
// drives no mouse, so it moves nothing; the game only sets its speeds and turns it on and off.
using UnityEngine;

public class RtsCameraMouse : MonoBehaviour
{
    public float MoveSpeed = 400f;
    public float PanSpeed = 400f;
    public float RotateSpeed = 400f;
    public float TiltSpeed = 400f;
    public float ZoomSpeed = 5000f;
}
