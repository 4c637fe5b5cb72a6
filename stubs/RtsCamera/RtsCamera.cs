// Stand-in for the RTS Camera asset's RtsCamera: a camera looking at a point (CameraTarget) from Distance; following a target puts that point on the target each frame.
using System;
using UnityEngine;

public class RtsCamera : MonoBehaviour
{
    /// <summary>How far the camera stands from the point it looks at (the scene's value is missing: a mid-range view).</summary>
    public float Distance = 50f;
    /// <summary>While following, the camera looks this high above the target's position.</summary>
    public float LookAtHeightOffset;
    /// <summary>Raised with the target when a follow ends.</summary>
    public Action<Transform> OnEndFollow;

    const float MinDistance = 1f, MinTilt = 5f, MaxTilt = 89f;

    Transform followTarget;
    GameObject cameraTarget;
    bool showDebugCameraTarget;

    /// <summary>What the camera follows; null when it follows nothing.</summary>
    public Transform FollowTarget { get { return followTarget; } }
    public bool IsFollowing { get { return followTarget != null; } }

    /// <summary>The point the camera looks at, as an object in the world (its position is the look-at point).</summary>
    public Transform CameraTarget
    {
        get
        {
            if (cameraTarget == null)
            {
                cameraTarget = new GameObject("RtsCameraTarget");
                cameraTarget.AddComponent<MeshRenderer>().enabled = showDebugCameraTarget;
                cameraTarget.transform.position = LookAt;
            }
            return cameraTarget.transform;
        }
    }

    /// <summary>Shows the look-at point's marker.</summary>
    public bool ShowDebugCameraTarget
    {
        get { return showDebugCameraTarget; }
        set
        {
            showDebugCameraTarget = value;
            foreach (MeshRenderer r in CameraTarget.GetComponents<MeshRenderer>()) r.enabled = value;
        }
    }

    Vector3 LookAt { get { return transform.position + transform.forward * Distance; } }

    /// <summary>Follows the target from now on (ending the follow of another one); snap places the camera at once.</summary>
    public void Follow(Transform target, bool snap = false)
    {
        if (target == null) { EndFollow(); return; }
        if (IsFollowing && followTarget != target) EndFollow();
        followTarget = target;
        if (snap) Place();
    }
    public void Follow(GameObject target, bool snap = false) { Follow(target == null ? null : target.transform, snap); }

    /// <summary>Stops following; OnEndFollow gets the target that was followed.</summary>
    public void EndFollow()
    {
        Transform was = followTarget;
        followTarget = null;
        if (was != null && OnEndFollow != null) OnEndFollow(was);
    }

    void LateUpdate()
    {
        if (!ReferenceEquals(followTarget, null) && followTarget == null) followTarget = null;   // the target was destroyed
        Place();
    }

    // Puts the look-at point on the followed target, keeping the camera's angle and distance; moves the marker onto it.
    void Place()
    {
        if (IsFollowing)
            transform.position = followTarget.position + Vector3.up * LookAtHeightOffset - transform.forward * Distance;
        if (cameraTarget != null) cameraTarget.transform.position = LookAt;
    }

    // ---- moves made by the RtsCameraMouse controls -----------------------------------------------------------------
    /// <summary>Moves the look-at point (and the camera) by offset; a follow ends.</summary>
    internal void Move(Vector3 offset)
    {
        if (IsFollowing) EndFollow();
        transform.position += offset;
        Place();
    }

    /// <summary>Turns the camera round the look-at point, about the vertical.</summary>
    internal void Rotate(float degrees)
    {
        transform.RotateAround(LookAt, Vector3.up, degrees);
        Place();
    }

    /// <summary>Tilts the camera up or down round the look-at point, between 5 and 89 degrees from the horizontal.</summary>
    internal void Tilt(float degrees)
    {
        float pitch = transform.eulerAngles.x;
        if (pitch > 180f) pitch -= 360f;
        float wanted = Mathf.Clamp(pitch + degrees, MinTilt, MaxTilt);
        transform.RotateAround(LookAt, transform.right, wanted - pitch);
        Place();
    }

    /// <summary>Moves the camera nearer (negative) or farther from the look-at point.</summary>
    internal void Zoom(float amount)
    {
        Vector3 lookAt = LookAt;
        Distance = Mathf.Max(MinDistance, Distance + amount);
        transform.position = lookAt - transform.forward * Distance;
        Place();
    }
}
