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
}
