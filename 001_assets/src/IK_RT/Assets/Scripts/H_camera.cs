/*
 * Drives an orbit-style camera rig. Awake moves the camera under a newly created holder object
 * that acts as the pivot. LateUpdate then turns mouse, touch, keyboard and gamepad input into pan,
 * rotation and zoom values each frame. Pan (PaningX/Y/Z) and rotation (Rot_X, Rot_Z, Rot_Y) are
 * kept as raw values, optionally limited, then copied or smoothed into the *_targ fields that are
 * written to the holder's transform; zoom sets the camera's local Z distance behind the pivot.
 * Static CurCamera marks the active rig: ChangeCamera switches it by object name, and
 * ShakeOnce/ShakeRegular feed shake power into it.
 */
using UnityEngine;

/// <summary>
/// Needs a Camera component on the same GameObject, because Awake, ChangeCamera and the disable
/// paths call GetComponent&lt;Camera&gt;() without a null check. An AudioListener is optional and
/// is checked for null before use.
/// </summary>
public class H_camera : MonoBehaviour
{   
    /// <summary>
    /// Only a rig with InitialCamera set can make itself CurCamera in Awake, and only if no rig has
    /// claimed it yet. Every other rig disables itself there and waits for ChangeCamera.
    /// </summary>
    [HideInInspector]
    public bool InitialCamera = false;
    /// <summary>
    /// When true, the pan, rotation and zoom input blocks are skipped, and so is the
    /// Pan_As_Align_To_Object copy. Shake, hand wobble, Rot_As_Fallow_object, limits and smoothing
    /// still run.
    /// </summary>
    public bool LockCameraControl = false;

    /// <summary>
    /// The active rig read by the static helpers. ShakeOnce and ShakeRegular dereference it
    /// directly, so an initial camera's Awake or ChangeCamera must have set it before they are
    /// called.
    /// </summary>
    [HideInInspector]
    public static H_camera CurCamera;
    

    /// <summary>
    /// Pivot object created in Awake, with the camera as its child. LateUpdate reaches it as
    /// transform.parent and checks its parent to choose world or local coordinates, so the camera
    /// must stay under it.
    /// </summary>
    [HideInInspector]
    public GameObject CamHolder;

    /// <summary>
    /// Power passed to H_math.Flow for pan, and also for zoom, which is smoothed with it whether or
    /// not Smooth_Camera_Paning is on. The next argument is always this value plus one.
    /// </summary>
    [HideInInspector]
    public int SmoothPowerPanMin0 = 1;
    [HideInInspector]
    public bool Smooth_Camera_Paning;

    /// <summary>
    /// Same pairing as the pan power (value, value + 1), used for rotation smoothing of Targ_Rot_X
    /// and Targ_Rot_Z.
    /// </summary>
    [HideInInspector]
    public int SmoothPowerRotMin0 = 1;
    [HideInInspector]
    public bool Smooth_Camera_Rotation;

    [HideInInspector]
    public bool InHand_Mode = false;
    /// <summary>
    /// Half-width of the random hand-held offset on each axis: targets are drawn within ±this
    /// value.
    /// </summary>
    [HideInInspector]
    public float InHand_Amplituda = 0.25f;
    

    //Horizontal or Vertical Pan
    [HideInInspector]
    public float Pan_Speed = 15f;

    [HideInInspector]
    public bool Pan_2D = false;

    /// <summary>
    /// While set and active, PaningX/Y/Z are overwritten with this object's world position every
    /// frame. Input panning added later in the same frame is replaced again on the next one.
    /// </summary>
    [HideInInspector]
    public Transform Pan_As_Align_To_Object;
    [HideInInspector]
    public bool Pan_As_Align_Active = true;

    [HideInInspector]
    public bool Pan_By_LMB_or_Finger;
    [HideInInspector]
    public bool Pan_By_RMB_or_TwoFingers = false;

    [HideInInspector]
    public bool Pan_By_Gamepad_Arrows = false;
    [HideInInspector]
    public bool Pan_By_Gamepad_LStick;
    [HideInInspector]
    public bool Pan_By_Gamepad_RStick = false;


    [HideInInspector]
    public bool Pan_By_Keyboard = false;
    [HideInInspector]
    public KeyCode Pan_key_Up;
    [HideInInspector]
    public KeyCode Pan_key_Down;
    [HideInInspector]
    public KeyCode Pan_key_Left;
    [HideInInspector]
    public KeyCode Pan_key_Right;

    /// <summary>
    /// Each Vector2 below holds the min in x and the max in y for its pan axis. They are passed to
    /// H_math.Limit after all pan input has been applied.
    /// </summary>
    [HideInInspector]
    public bool Pan_Limit = false;
    [HideInInspector]
    public Vector2 Pan_Limit_X_min_max;
    [HideInInspector]
    public Vector2 Pan_Limit_Y_min_max;
    [HideInInspector]
    public Vector2 Pan_Limit_Z_min_max;




    //Rotation
    [HideInInspector]
    public float Rot_Speed = 200f;

    /// <summary>
    /// While set and active, Rot_X and Rot_Z are recomputed each frame so the holder faces this
    /// object; rotation input is then added on top within that frame.
    /// </summary>
    [HideInInspector]
    public Transform Rot_As_Fallow_object;
    [HideInInspector]
    public bool Rot_As_Fallow_Active = true;
    [HideInInspector]
    public bool Rot_Limited_X = false;
    /// <summary>
    /// Rot_Limit_X_direction is the centre angle and Rot_Limit_X_value the allowed range on either
    /// side of it. The Z pair works the same way for the yaw.
    /// </summary>
    [HideInInspector]
    public float Rot_Limit_X_direction;
    [HideInInspector]
    public float Rot_Limit_X_value;
    [HideInInspector]
    public bool Rot_Limited_Z = false;
    [HideInInspector]
    public float Rot_Limit_Z_direction = 0;
    [HideInInspector]
    public float Rot_Limit_Z_value;


    [HideInInspector]
    public bool Rot_By_MouseMove;
    /// <summary>
    /// When true, ChangeCamera and Awake hide the cursor, and LateUpdate relocks it every frame
    /// while Rot_By_MouseMove is on.
    /// </summary>
    [HideInInspector]
    public bool Rot_By_MouseMove_lock_cursor = false;

    
    [HideInInspector]
    public bool Rot_By_LMB_or_Finger;
    [HideInInspector]
    public bool Rot_By_RMB_or_TwoFingers = false;

    [HideInInspector]
    public bool Rot_By_Gamepad_Arrows = false;
    [HideInInspector]
    public bool Rot_By_Gamepad_LStick = false;
    [HideInInspector]
    public bool Rot_By_Gamepad_RStick;

    [HideInInspector]
    public bool Rot_By_Keyboard = false;
    [HideInInspector]
    public KeyCode Rot_key_Up;
    [HideInInspector]
    public KeyCode Rot_key_Down;
    [HideInInspector]
    public KeyCode Rot_key_Left;
    [HideInInspector]
    public KeyCode Rot_key_Right;




    //Zoom
    [HideInInspector]
    public float Zoom_speed = 2f;
    [HideInInspector]
    public bool Zoom_By_Keyboard = false;

    /// <summary>
    /// A double click or tap jumps Zoom to whichever of Zoom_min or Zoom_max is farther from the
    /// current value.
    /// </summary>
    [HideInInspector]
    public bool Zoom_By_Doubletap_or_Click = false;

    [HideInInspector]
    public KeyCode ZoomIn_key;
    [HideInInspector]
    public KeyCode ZoomOut_key;
    [HideInInspector]
    public bool Zoom_Gamepad_Arrows = false;
    [HideInInspector]
    public bool Zoom_Gamepad_Left_Stick;
    [HideInInspector]
    public bool Zoom_Gamepad_Right_Stick = false;


    /// <summary>
    /// Distance of the camera behind the pivot along the holder's local Z. Awake uses it to place
    /// the holder in front of the camera, and LateUpdate keeps it between Zoom_min and Zoom_max.
    /// </summary>
    [HideInInspector]
    public float Zoom;
    [HideInInspector]
    public float Zoom_min = 0f;
    [HideInInspector]
    public float Zoom_max = 10f;
    /// <summary>
    /// Smoothed zoom that is actually written to the camera's local Z.
    /// </summary>
    [HideInInspector]
    private float Zoom_targ = 0;




    //Shake
    [HideInInspector]
    public float RegularCameraShakingPower = 0;
    /// <summary>
    /// Cap applied to CamShk in LateUpdate while shake is active, so repeated ShakeOnce calls
    /// cannot stack above it.
    /// </summary>
    [HideInInspector]
    public float MaximalShakingAccumulation = 80f;
    [HideInInspector]
    public float ShakingFalloffSpeed = 50f;
    [HideInInspector]
    public float ShakingAmplitude = 5f;
    /// <summary>
    /// Range for CamShkCnt, which counts down at 8 per second. New shake rates are therefore drawn
    /// every Min/8 to Max/8 seconds, about 0.003 to 0.0375 s with the defaults.
    /// </summary>
    [HideInInspector]
    public float ShakingFrequencyMin = 0.025f;
    [HideInInspector]
    public float ShakingFrequencyMax = 0.3f;


    //MEM
    [HideInInspector]
    public float PaningX = 0;    
    /// <summary>
    /// Raw pan position of the holder: world coordinates when the holder has no parent, local
    /// coordinates otherwise.
    /// </summary>
    [HideInInspector]
    public float PaningY = 0;
    [HideInInspector]
    public float PaningZ = 0;
    /// <summary>
    /// Rot_X is the Euler X (pitch), Rot_Z holds the Euler Y (yaw) and Rot_Y holds the Euler Z.
    /// This class never changes Rot_Y after Awake, and applies it without smoothing.
    /// </summary>
    [HideInInspector]
    public float Rot_X = 0;
    [HideInInspector]
    public float Rot_Z = 0;
    [HideInInspector]
    public float Rot_Y = 0;

    /// <summary>
    /// Smoothed pan values that are written to the holder. Without Smooth_Camera_Paning they are
    /// simply copied from PaningX/Y/Z.
    /// </summary>
    [HideInInspector]
    private float PaningX_targ = 0;
    [HideInInspector]
    private float PaningY_targ = 0;
    [HideInInspector]
    private float PaningZ_targ = 0;

    /// <summary>
    /// Countdown in seconds until the next hand-held wobble target is drawn.
    /// </summary>
    [HideInInspector]
    private float CalcValue = 0;
    /// <summary>
    /// TARGposOfs* are the current random wobble targets; posOfs* are the offsets that move toward
    /// them.
    /// </summary>
    [HideInInspector]
    private float TARGposOfsX = 0;
    [HideInInspector]
    private float TARGposOfsY = 0;
    [HideInInspector]
    private float TARGposOfsZ = 0;
    [HideInInspector]
    private float posOfsX = 0;
    [HideInInspector]
    private float posOfsY = 0;
    [HideInInspector]
    private float posOfsZ = 0;

    /// <summary>
    /// CamShk is accumulated one-shot shake power, and CamShkCnt counts down to the next random
    /// draw. The rand*keep values are the per-axis angle rates, and the *rotOfs values are the
    /// accumulated shake angles.
    /// </summary>
    [HideInInspector]
    private float CamShk = 0;
    [HideInInspector]
    private float CamShkCnt = 0;
    [HideInInspector]
    private float randYkeep = 0;
    [HideInInspector]
    private float randXkeep = 0;
    [HideInInspector]
    private float randZkeep = 0;
    [HideInInspector]
    private float YrotOfs = 0;
    [HideInInspector]
    private float XrotOfs = 0;
    [HideInInspector]
    private float ZrotOfs = 0;


    /// <summary>
    /// Smoothed pitch and yaw that are written to the holder's rotation.
    /// </summary>
    [HideInInspector]
    private float Targ_Rot_X = 0;
    [HideInInspector]
    private float Targ_Rot_Z = 0;
    [HideInInspector]
    private float Targ_Rot_Y = 0;

    /// <summary>
    /// Disables the current rig's script, Camera and AudioListener before looking up the new one.
    /// If GameObject.Find finds no active object with that name carrying an H_camera, no rig is
    /// left enabled and CurCamera still refers to the old one.
    /// </summary>
    public static void ChangeCamera(string CameraName)
    {
        if (CurCamera != null)
        {
            CurCamera.enabled = false;
            CurCamera.GetComponent<Camera>().enabled = false;

            if (CurCamera.GetComponent<AudioListener>() != null)
                CurCamera.GetComponent<AudioListener>().enabled = false;
        }
        GameObject newCamGo = GameObject.Find(CameraName);

        if (newCamGo != null && newCamGo.GetComponent<H_camera>() != null)
        {
            CurCamera = newCamGo.GetComponent<H_camera>();
            CurCamera.enabled = true;
            CurCamera.GetComponent<Camera>().enabled = true;

            if (CurCamera.GetComponent<AudioListener>() != null)
                CurCamera.GetComponent<AudioListener>().enabled = true;

            // Cursor visibility and lock state follow the new rig's setting. Unlike Awake, the
            // lock state is set here as well.
            if (CurCamera.Rot_By_MouseMove_lock_cursor)
            {
                Cursor.lockState = CursorLockMode.Locked;
                H_input.Hide_Cursor();
            }
            else
            {
                H_input.Show_Cursor();
                Cursor.lockState = CursorLockMode.None;
            }

            newCamGo.GetComponent<Camera>().transparencySortMode = TransparencySortMode.CustomAxis;

            // Makes the new Camera Unity's current camera, as Awake does for the initial rig.
            Camera.SetupCurrent(newCamGo.GetComponent<Camera>());
        }
    }
    /// <summary>
    /// Adds to the accumulated shake, so repeated calls stack until LateUpdate caps CamShk. With
    /// the default falloff of 50 per second, a single 30 decays to zero in 0.6 s.
    /// </summary>
    public static void ShakeOnce(float powerDefault30)
    {
        CurCamera.CamShk += powerDefault30;
    }
    /// <summary>
    /// Raises CamShk to at least the given power without adding to it. Calling it every frame holds
    /// the shake at that level, while a larger one-shot value still decays as usual.
    /// </summary>
    public static void ShakeRegular(float powerDefault20)
    {
        if (CurCamera.CamShk < powerDefault20)
            CurCamera.CamShk = powerDefault20;
    }




    /// <summary>
    /// Builds the pivot: the holder is placed Zoom units ahead along the camera's forward axis and
    /// takes its rotation and parent, then the camera moves under it at zero local offset. Example:
    /// a camera at the origin facing +Z with Zoom 5 gives a holder at (0,0,5). LateUpdate then sets
    /// the camera's local z to -5, which puts it back where it started.
    /// </summary>
    void Awake()
    {
        if (InitialCamera == true)
            CamHolder = new GameObject("H_camera_holder_INITIAL");
        else
            CamHolder = new GameObject("H_camera_holder");

        CamHolder.transform.position = transform.position + transform.forward * Zoom;
        CamHolder.transform.rotation = transform.rotation;
        if (transform.parent != null)
            CamHolder.transform.parent = transform.parent;

        transform.parent = CamHolder.transform;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.Euler(0, 0, 0);

        // Initial pan and rotation are read in world space when the holder is a root and in its
        // parent's space otherwise, matching how LateUpdate writes them back. Each Targ value
        // starts equal to its raw value, so smoothing begins without a jump.
        if (CamHolder.transform.parent == null)
        {
            Targ_Rot_X = Rot_X = CamHolder.transform.rotation.eulerAngles.x;
            Targ_Rot_Z = Rot_Z = CamHolder.transform.rotation.eulerAngles.y;
            Rot_Y = CamHolder.transform.rotation.eulerAngles.z;

            PaningY_targ = PaningY = CamHolder.transform.position.y;
            PaningX_targ = PaningX = CamHolder.transform.position.x;
            PaningZ_targ = PaningZ = CamHolder.transform.position.z;
        }
        else
        {
            Targ_Rot_X = Rot_X = CamHolder.transform.localRotation.eulerAngles.x;
            Targ_Rot_Z = Rot_Z = CamHolder.transform.localRotation.eulerAngles.y;
            Rot_Y = CamHolder.transform.localRotation.eulerAngles.z;

            PaningY_targ = PaningY = CamHolder.transform.localPosition.y;
            PaningX_targ = PaningX = CamHolder.transform.localPosition.x;
            PaningZ_targ = PaningZ = CamHolder.transform.localPosition.z;
        }

        Zoom_targ = Zoom;

        // Non-initial rigs switch off their script, Camera and listener here; ChangeCamera turns
        // them back on.
        if (InitialCamera == false)
        {
            enabled = false;
            if (GetComponent<AudioListener>() != null)
                GetComponent<AudioListener>().enabled = false;

            GetComponent<Camera>().enabled = false;
        }
        else
        {
            // The first initial rig to run Awake claims CurCamera. Any later rig with
            // InitialCamera set is disabled like a normal one, so Awake order decides when several
            // are marked.
            if (CurCamera == null)
            {
                CurCamera = this;

                GetComponent<Camera>().transparencySortMode = TransparencySortMode.CustomAxis;

                // Only visibility is set here. The lock state is applied later by LateUpdate when
                // Rot_By_MouseMove is on.
                if (CurCamera.Rot_By_MouseMove_lock_cursor)
                {
                    H_input.Hide_Cursor();
                }
                else
                {
                    H_input.Show_Cursor();
                }

                Camera.SetupCurrent(GetComponent<Camera>());

            }
            else
            {
                enabled = false;
                if (GetComponent<AudioListener>() != null)
                    GetComponent<AudioListener>().enabled = false;

                GetComponent<Camera>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Steps run in this order: camera-local wobble and shake; pan input, limits, smoothing and
    /// holder position; follow target, rotation input, limits, smoothing and holder rotation; and
    /// last, zoom. Zoom sets the camera's local Z at the end, so it replaces any Z change made
    /// earlier in the frame.
    /// </summary>
    void LateUpdate()
    {
        if (InHand_Mode)
        {
            CalcValue -= Time.deltaTime;
            if (CalcValue < 0)
            {
                // A new target is drawn every 0.2 to 0.7 seconds, with each axis within
                // ±InHand_Amplituda.
                CalcValue = UnityEngine.Random.Range(0.2f, 0.7f);

                TARGposOfsX = UnityEngine.Random.Range(-InHand_Amplituda, InHand_Amplituda);
                TARGposOfsY = UnityEngine.Random.Range(-InHand_Amplituda, InHand_Amplituda);
                TARGposOfsZ = UnityEngine.Random.Range(-InHand_Amplituda, InHand_Amplituda);
            }
            // Only this frame's change is applied, computed as old minus new, so localPosition is
            // shifted step by step rather than reset. The Z part is replaced at the end, where
            // posOfsZ is added directly.
            float was_X = posOfsX;
            float was_Y = posOfsY;
            float was_Z = posOfsZ;

            H_math.Flow(ref posOfsX, TARGposOfsX, 99, 100);
            H_math.Flow(ref posOfsY, TARGposOfsY, 99, 100);
            H_math.Flow(ref posOfsZ, TARGposOfsZ, 99, 100);

            was_X -= posOfsX;
            was_Y -= posOfsY;
            was_Z -= posOfsZ;
            transform.localPosition += new Vector3(was_X, was_Y, was_Z);
        }


        // The previous shake angles are kept so that only the frame's difference is applied, the
        // same scheme as the wobble.
        float prepRotX = XrotOfs;
        float prepRotY = YrotOfs;
        float prepRotZ = ZrotOfs;

        // The effective power is the larger of the decaying CamShk and RegularCameraShakingPower.
        // For example, CamShk 10 with a regular power of 20 shakes at 20.
        float calcCAMshake = CamShk;
        if (RegularCameraShakingPower > calcCAMshake)
            calcCAMshake = RegularCameraShakingPower;


        if (calcCAMshake > 0)
        {
            // The cap and the linear decay apply only to CamShk; the regular power stays constant.
            // The decay stops at zero.
            if (CamShk > MaximalShakingAccumulation)
                CamShk = MaximalShakingAccumulation;

            if (CamShk > 0)
            {
                CamShk -= ShakingFalloffSpeed * Time.deltaTime;
                if (CamShk < 0)
                    CamShk = 0;
            }

            CamShkCnt -= 8 * Time.deltaTime;
            if (CamShkCnt < 0)
            {
                CamShkCnt = UnityEngine.Random.Range(ShakingFrequencyMin, ShakingFrequencyMax);

                // Per-axis angle rates within ±ShakingAmplitude × power × 0.3. With amplitude 5
                // and power 30, that is up to ±45 per second, held until the counter next runs
                // out.
                randYkeep = UnityEngine.Random.Range(-ShakingAmplitude, ShakingAmplitude) * calcCAMshake * 0.3f;
                randXkeep = UnityEngine.Random.Range(-ShakingAmplitude, ShakingAmplitude) * calcCAMshake * 0.3f;
                randZkeep = UnityEngine.Random.Range(-ShakingAmplitude, ShakingAmplitude) * calcCAMshake * 0.3f;
            }
            XrotOfs += randXkeep * Time.deltaTime;
            YrotOfs += randYkeep * Time.deltaTime;
            ZrotOfs += randZkeep * Time.deltaTime;
        }


        // Runs every frame, even when shake is inactive, with 0 as the target for each accumulated
        // angle.
        H_math.Flow(ref XrotOfs, 0, 4, 5);
        H_math.Flow(ref YrotOfs, 0, 4, 5);
        H_math.Flow(ref ZrotOfs, 0, 4, 5);

        prepRotX -= XrotOfs;
        prepRotY -= YrotOfs;
        prepRotZ -= ZrotOfs;

        // The shake also shifts the camera's local position by a hundredth of each delta: the Y
        // angle drives X and the X angle drives Y, and the Z part is overwritten by the zoom step.
        // The angle deltas are added to the camera's current local Euler angles.
        transform.localPosition += new Vector3(prepRotY * 0.01f, prepRotX * 0.01f, prepRotZ * 0.01f);
        Vector3 prepCamRot = transform.localRotation.eulerAngles;
        transform.localRotation = Quaternion.Euler(prepCamRot.x + prepRotX, prepCamRot.y + prepRotY, prepCamRot.z + prepRotZ);


        if (!LockCameraControl)
        {
            // Ground-plane pan directions derived from the yaw in Rot_Z, so 3D panning moves
            // relative to the way the rig faces. 2D panning ignores them.
            float Pan_By_Keyboard_Axis_X = -H_math.GRADsin(Rot_Z);
            float Pan_By_Keyboard_Axis_Y = -H_math.GRADcos(Rot_Z);


            if (Pan_As_Align_To_Object != null && Pan_As_Align_Active)
            {
                PaningX = Pan_As_Align_To_Object.position.x;
                PaningY = Pan_As_Align_To_Object.position.y;
                PaningZ = Pan_As_Align_To_Object.position.z;
            }



            // Runs only when pointer 0 moves and pointer 1 does not, so it stays out of
            // right-button or two-finger gestures. In 2D the delta is subtracted from X and Y; in
            // 3D it is projected onto X and Z through the yaw axes.
            if (Pan_By_LMB_or_Finger)
            {
                if (H_input.Moving[0] && H_input.Moving[1] == false)
                {
                    if (Pan_2D == true)
                    {
                        PaningX -= H_input.Frame_delta[0].x * Pan_Speed;
                        PaningY -= H_input.Frame_delta[0].y * Pan_Speed;
                    }
                    else
                    {
                        PaningX += H_input.Frame_delta[0].y * Pan_Speed * Pan_By_Keyboard_Axis_X + H_input.Frame_delta[0].x * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                        PaningZ -= H_input.Frame_delta[0].x * Pan_Speed * Pan_By_Keyboard_Axis_X - H_input.Frame_delta[0].y * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                    }
                }

            }
            if (Pan_By_RMB_or_TwoFingers)
            {
                if (H_input.Moving[1])
                {
                    if (Pan_2D == true)
                    {
                        PaningX -= H_input.Frame_delta[1].x * Pan_Speed;
                        PaningY -= H_input.Frame_delta[1].y * Pan_Speed;
                    }
                    else
                    {
                        PaningX += H_input.Frame_delta[1].y * Pan_Speed * Pan_By_Keyboard_Axis_X + H_input.Frame_delta[1].x * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                        PaningZ -= H_input.Frame_delta[1].x * Pan_Speed * Pan_By_Keyboard_Axis_X - H_input.Frame_delta[1].y * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                    }
                }
            }

            // Each key gives a fixed 0.02 step per frame, not scaled by Time.deltaTime. If
            // opposite keys are held, the later check wins (Down over Up, Right over Left).
            // Diagonals are scaled by 0.75, e.g. 0.015 × Pan_Speed 15 = 0.225 per axis per frame.
            if (Pan_By_Keyboard)
            {
                float input_Horizontal = 0;
                float input_Vertical = 0;

                if (Input.GetKey(Pan_key_Up)) input_Vertical = 0.02f;
                if (Input.GetKey(Pan_key_Down)) input_Vertical = -0.02f;
                if (Input.GetKey(Pan_key_Left)) input_Horizontal = -0.02f;
                if (Input.GetKey(Pan_key_Right)) input_Horizontal = 0.02f;

                if (input_Horizontal != 0 && input_Vertical != 0)
                {
                    input_Vertical *= 0.75f;
                    input_Horizontal *= 0.75f;
                }


                if (Pan_2D == true)
                {
                    PaningX += input_Horizontal * Pan_Speed;
                    PaningY += input_Vertical * Pan_Speed;
                }
                else
                {
                    PaningX -= input_Vertical * Pan_Speed * Pan_By_Keyboard_Axis_X + input_Horizontal * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                    PaningZ += input_Horizontal * Pan_Speed * Pan_By_Keyboard_Axis_X - input_Vertical * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                }
            }










            // The left stick is scaled by 0.025 with Y negated. The right stick is read only when
            // the left stick gave exactly zero on both axes.
            float Gamepad_Horizontal = 0;
            float Gamepad_Vertical = 0;

            if (Pan_By_Gamepad_LStick)
            {
                Gamepad_Horizontal = H_Gamepad.Input_LStick_X * 0.025f;
                Gamepad_Vertical = -H_Gamepad.Input_LStick_Y * 0.025f;
            }

            if (Pan_By_Gamepad_RStick && Gamepad_Horizontal == 0 && Gamepad_Vertical == 0)
            {
                Gamepad_Horizontal = H_Gamepad.Input_RStick_X * 0.025f;
                Gamepad_Vertical = -H_Gamepad.Input_RStick_Y * 0.025f;
            }

            // The arrows overwrite stick values per axis rather than adding to them, with the same
            // 0.02 steps and 0.75 diagonal scale as the keyboard.
            if (Pan_By_Gamepad_Arrows)
            {
                if (H_Gamepad.L_Up_KeyDowned) Gamepad_Vertical = 0.02f;
                if (H_Gamepad.L_Down_KeyDowned) Gamepad_Vertical = -0.02f;
                if (H_Gamepad.L_Left_KeyDowned) Gamepad_Horizontal = -0.02f;
                if (H_Gamepad.L_Right_KeyDowned) Gamepad_Horizontal = 0.02f;

                if (Gamepad_Horizontal != 0 && Gamepad_Vertical != 0)
                {
                    Gamepad_Vertical *= 0.75f;
                    Gamepad_Horizontal *= 0.75f;
                }
            }
            // Applied whenever control is unlocked. With all gamepad options off, both values are
            // zero and nothing moves.
            if (Pan_2D == true)
            {
                PaningX += Gamepad_Horizontal * Pan_Speed;
                PaningY += Gamepad_Vertical * Pan_Speed;
            }
            else
            {
                PaningX -= Gamepad_Vertical * Pan_Speed * Pan_By_Keyboard_Axis_X + Gamepad_Horizontal * Pan_Speed * Pan_By_Keyboard_Axis_Y;
                PaningZ += Gamepad_Horizontal * Pan_Speed * Pan_By_Keyboard_Axis_X - Gamepad_Vertical * Pan_Speed * Pan_By_Keyboard_Axis_Y;
            }
        }


        // Limits run after alignment and all input, so an aligned target position is held inside
        // the limits too.
        if (Pan_Limit)
        {
            H_math.Limit(ref PaningX, Pan_Limit_X_min_max.x, Pan_Limit_X_min_max.y);
            H_math.Limit(ref PaningY, Pan_Limit_Y_min_max.x, Pan_Limit_Y_min_max.y);
            H_math.Limit(ref PaningZ, Pan_Limit_Z_min_max.x, Pan_Limit_Z_min_max.y);
        }


        // H_math.Flow is called twice per axis, so the smoothed values take two steps each frame.
        if (Smooth_Camera_Paning)
        {
            H_math.Flow(ref PaningX_targ, PaningX, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
            H_math.Flow(ref PaningY_targ, PaningY, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
            H_math.Flow(ref PaningZ_targ, PaningZ, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);

            H_math.Flow(ref PaningX_targ, PaningX, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
            H_math.Flow(ref PaningY_targ, PaningY, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
            H_math.Flow(ref PaningZ_targ, PaningZ, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
        }
        else
        {
            PaningX_targ = PaningX;
            PaningY_targ = PaningY;
            PaningZ_targ = PaningZ;
        }

        // Root holder means world position, otherwise local, matching how Awake read the starting
        // values.
        if (transform.parent.parent == null)
        {
            Vector3 calcPos = transform.parent.position;
            calcPos.x = PaningX_targ;
            calcPos.y = PaningY_targ;
            calcPos.z = PaningZ_targ;
            transform.parent.position = calcPos;
        }
        else
        {
            Vector3 calcPos = transform.parent.localPosition;
            calcPos.x = PaningX_targ;
            calcPos.y = PaningY_targ;
            calcPos.z = PaningZ_targ;
            transform.parent.localPosition = calcPos;
        }






        // Aims from the holder (the pivot) toward the object, putting pitch into Rot_X and yaw
        // into Rot_Z. This runs even while LockCameraControl is set.
        if (Rot_As_Fallow_object != null && Rot_As_Fallow_Active)
        {
            Vector3 directionOfCam_Positive = Rot_As_Fallow_object.position - transform.parent.position;
            Quaternion newQuat = Quaternion.LookRotation(directionOfCam_Positive);
            Rot_X = newQuat.eulerAngles.x;
            Rot_Z = newQuat.eulerAngles.y;
        }

        if (!LockCameraControl)
        {
            // The cursor is relocked each frame if something released it. Mouse deltas are
            // multiplied by H_input.DivMultiplayer and 20 before Rot_Speed; vertical motion drives
            // Rot_X and horizontal drives Rot_Z, each sign flipped by its invert flag.
            if (Rot_By_MouseMove)
            {
                if (Rot_By_MouseMove_lock_cursor)
                    if (Cursor.lockState != CursorLockMode.Locked)
                        Cursor.lockState = CursorLockMode.Locked;

                float divedX = Input.GetAxis("Mouse X") * H_input.DivMultiplayer * 20;
                float divedY = Input.GetAxis("Mouse Y") * H_input.DivMultiplayer * 20;
                if (H_input.Invert_Y_axis)
                    Rot_X += divedY * Rot_Speed;
                else
                    Rot_X -= divedY * Rot_Speed;
                if (H_input.Invert_X_axis)
                    Rot_Z -= divedX * Rot_Speed;
                else
                    Rot_Z += divedX * Rot_Speed;
            }

            // Uses the same single-pointer gating as LMB panning, so one drag can pan and rotate
            // together when both options are on.
            if (Rot_By_LMB_or_Finger)
            {
                if (H_input.Moving[0] && H_input.Moving[1] == false)
                {
                    if (H_input.Invert_Y_axis)
                        Rot_X += H_input.Frame_delta[0].y * Rot_Speed;
                    else
                        Rot_X -= H_input.Frame_delta[0].y * Rot_Speed;
                    if (H_input.Invert_X_axis)
                        Rot_Z -= H_input.Frame_delta[0].x * Rot_Speed;
                    else
                        Rot_Z += H_input.Frame_delta[0].x * Rot_Speed;
                }
            }
            if (Rot_By_RMB_or_TwoFingers)
            {
                if (H_input.Moving[1])
                {
                    if (H_input.Invert_Y_axis)
                        Rot_X += H_input.Frame_delta[1].y * Rot_Speed;
                    else
                        Rot_X -= H_input.Frame_delta[1].y * Rot_Speed;
                    if (H_input.Invert_X_axis)
                        Rot_Z -= H_input.Frame_delta[1].x * Rot_Speed;
                    else
                        Rot_Z += H_input.Frame_delta[1].x * Rot_Speed;
                }
            }


            float Input_Horizontal_rot = 0;
            float Input_Vertical_rot = 0;

            // Up gives -0.015, so without inversion Rot_X rises by 0.015 × Rot_Speed 200 = 3 per
            // frame, and diagonals drop to 2.25. Later checks win for opposite keys.
            if (Rot_By_Keyboard)
            {
                if (Input.GetKey(Rot_key_Up)) Input_Vertical_rot = -0.015f;
                if (Input.GetKey(Rot_key_Down)) Input_Vertical_rot = 0.015f;
                if (Input.GetKey(Rot_key_Left)) Input_Horizontal_rot = 0.015f;
                if (Input.GetKey(Rot_key_Right)) Input_Horizontal_rot = -0.015f;

                if (Input_Horizontal_rot != 0 && Input_Vertical_rot != 0)
                {
                    Input_Vertical_rot *= 0.75f;
                    Input_Horizontal_rot *= 0.75f;
                }
            }
            // Assigns rather than adds, so with this option on the keyboard values above are
            // replaced by the stick reading, even when the stick is centred.
            if (Rot_By_Gamepad_LStick)
            {
                Input_Horizontal_rot = -H_Gamepad.Input_LStick_X * 0.015f;
                Input_Vertical_rot = H_Gamepad.Input_LStick_Y * 0.015f;
            }
            // The right stick is read only when both values are still exactly zero.
            if (Rot_By_Gamepad_RStick)
            {
                if (Input_Horizontal_rot == 0 && Input_Vertical_rot == 0)
                {
                    Input_Horizontal_rot = -H_Gamepad.Input_RStick_X * 0.015f;
                    Input_Vertical_rot = H_Gamepad.Input_RStick_Y * 0.015f;
                }
            }
            // The arrows overwrite per axis, using the same 0.015 steps and 0.75 diagonal scale as
            // the keyboard.
            if (Rot_By_Gamepad_Arrows)
            {
                if (H_Gamepad.L_Up_KeyDowned) Input_Vertical_rot = -0.015f;
                if (H_Gamepad.L_Down_KeyDowned) Input_Vertical_rot = 0.015f;
                if (H_Gamepad.L_Left_KeyDowned) Input_Horizontal_rot = 0.015f;
                if (H_Gamepad.L_Right_KeyDowned) Input_Horizontal_rot = -0.015f;

                if (Input_Horizontal_rot != 0 && Input_Vertical_rot != 0)
                {
                    Input_Vertical_rot *= 0.75f;
                    Input_Horizontal_rot *= 0.75f;
                }
            }

            if (H_input.Invert_Y_axis)
                Rot_X += Input_Vertical_rot * Rot_Speed;
            else
                Rot_X -= Input_Vertical_rot * Rot_Speed;

            if (H_input.Invert_X_axis)
                Rot_Z -= Input_Horizontal_rot * Rot_Speed;
            else
                Rot_Z += Input_Horizontal_rot * Rot_Speed;
        }









        // Unwraps Rot_X around the centre before limiting. The centre is raised into [360, 720),
        // Rot_X is brought to at most 360, then raised by 360 while it sits more than 180 below
        // the centre. Example: direction 0 and value 30 give centre 360 and range [330, 390];
        // Rot_X 50 becomes 410 and is limited to 390, while 350 stays as it is.
        if (Rot_Limited_X)
        {
            float limX_center = Rot_Limit_X_direction;
            while (limX_center < 360) limX_center += 360;

            while (Rot_X > 360) Rot_X -= 360;

            while (limX_center - Rot_X > 180) Rot_X += 360;

            H_math.Limit(ref Rot_X, limX_center - Rot_Limit_X_value, limX_center + Rot_Limit_X_value);
            // The smoothed Targ_Rot_X is held to the same range.
            H_math.Limit(ref Targ_Rot_X, limX_center - Rot_Limit_X_value, limX_center + Rot_Limit_X_value);
        }

        // Same unwrapping and limiting for the yaw. Without a limit, Rot_Z is wrapped by one 360
        // step per frame toward 0..360.
        if (Rot_Limited_Z)
        {
            float limZ_center = Rot_Limit_Z_direction;
            while (limZ_center < 360) limZ_center += 360;

            while (Rot_Z > 360) Rot_Z -= 360;
            while (limZ_center - Rot_Z > 180) Rot_Z += 360;

            H_math.Limit(ref Rot_Z, limZ_center - Rot_Limit_Z_value, limZ_center + Rot_Limit_Z_value);
            H_math.Limit(ref Targ_Rot_Z, limZ_center - Rot_Limit_Z_value, limZ_center + Rot_Limit_Z_value);
        }
        else
        {
            if (Rot_Z > 360)
                Rot_Z -= 360;
            else if (Rot_Z < 0)
                Rot_Z += 360;
        }


        // With a Z limit, Rot_Z lives in the unwrapped range around the centre, so plain Flow is
        // used. Otherwise it wraps at 360 and goes through H_math.AngularFlow_GRAD. Each pair is
        // run twice per frame, as with pan.
        if (Smooth_Camera_Rotation)
        {
            if (Rot_Limited_Z)
                H_math.Flow(ref Targ_Rot_Z, Rot_Z, SmoothPowerRotMin0, SmoothPowerRotMin0 + 1);
            else
                H_math.AngularFlow_GRAD(ref Targ_Rot_Z, Rot_Z, SmoothPowerRotMin0, SmoothPowerRotMin0 + 1);

            H_math.Flow(ref Targ_Rot_X, Rot_X, SmoothPowerRotMin0, SmoothPowerRotMin0 + 1);

            if (Rot_Limited_Z)
                H_math.Flow(ref Targ_Rot_Z, Rot_Z, SmoothPowerRotMin0, SmoothPowerRotMin0 + 1);
            else
                H_math.AngularFlow_GRAD(ref Targ_Rot_Z, Rot_Z, SmoothPowerRotMin0, SmoothPowerRotMin0 + 1);

            H_math.Flow(ref Targ_Rot_X, Rot_X, SmoothPowerRotMin0, SmoothPowerRotMin0 + 1);
        }
        else
        {
            Targ_Rot_Z = Rot_Z;
            Targ_Rot_X = Rot_X;
        }

        // Euler order is pitch, yaw, then Rot_Y. The result is world rotation for a root holder
        // and local rotation otherwise.
        if (transform.parent.parent == null)
            transform.parent.rotation = Quaternion.Euler(Targ_Rot_X,Targ_Rot_Z,Rot_Y);
        else
            transform.parent.localRotation = Quaternion.Euler(Targ_Rot_X, Targ_Rot_Z, Rot_Y);

        if (!LockCameraControl)
        {
            // Normally ZoomIn lowers Zoom, which brings the camera nearer the pivot because it
            // sits at local z -Zoom; H_input.Invert_Zoom swaps this. Each held key moves Zoom by
            // 0.03 × Zoom_speed per frame, 0.06 with the default speed of 2.
            if (Zoom_By_Keyboard)
            {
                if (H_input.Invert_Zoom)
                {
                    if (Input.GetKey(ZoomIn_key)) Zoom += 0.03f * Zoom_speed;
                    if (Input.GetKey(ZoomOut_key)) Zoom -= 0.03f * Zoom_speed;
                }
                else
                {
                    if (Input.GetKey(ZoomIn_key)) Zoom -= 0.03f * Zoom_speed;
                    if (Input.GetKey(ZoomOut_key)) Zoom += 0.03f * Zoom_speed;
                }
            }
            if (Zoom_Gamepad_Arrows)
            {
                if (H_input.Invert_Zoom)
                {
                    if (H_Gamepad.L_Up_KeyDowned) Zoom += 0.03f * Zoom_speed;
                    if (H_Gamepad.L_Down_KeyDowned) Zoom -= 0.03f * Zoom_speed;
                }
                else
                {
                    if (H_Gamepad.L_Up_KeyDowned) Zoom -= 0.03f * Zoom_speed;
                    if (H_Gamepad.L_Down_KeyDowned) Zoom += 0.03f * Zoom_speed;
                }
            }
            // Stick Y is scaled by 0.04 × Zoom_speed, and its sign flips with Invert_Zoom.
            if (Zoom_Gamepad_Left_Stick)
            {
                if (H_input.Invert_Zoom)
                    Zoom -= H_Gamepad.Input_LStick_Y * 0.04f * Zoom_speed;
                else
                    Zoom += H_Gamepad.Input_LStick_Y * 0.04f * Zoom_speed;
            }
            if (Zoom_Gamepad_Right_Stick)
            {
                if (H_input.Invert_Zoom)
                    Zoom -= H_Gamepad.Input_RStick_Y * 0.04f * Zoom_speed;
                else
                    Zoom += H_Gamepad.Input_RStick_Y * 0.04f * Zoom_speed;
            }

            // Example: with min 0 and max 10, Zoom 3 is 7 from max and 3 from min, so it jumps to
            // 10. On a tie it goes to Zoom_min.
            if (Zoom_By_Doubletap_or_Click)
            {
                if (H_input.DoubleClickTap == true)
                {
                    float check_max = Mathf.Abs(Zoom - Zoom_max);
                    float check_min = Mathf.Abs(Zoom - Zoom_min);
                    if (check_max > check_min)
                        Zoom = Zoom_max;
                    else
                        Zoom = Zoom_min;
                }
            }
        }
        // Runs even while control is locked. Zoom is always smoothed into Zoom_targ with the pan
        // smoothing power, twice per frame.
        H_math.Limit(ref Zoom, Zoom_min, Zoom_max);
        H_math.Flow(ref Zoom_targ, Zoom, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
        H_math.Flow(ref Zoom_targ, Zoom, SmoothPowerPanMin0, SmoothPowerPanMin0 + 1);
        // Only Z is replaced: the camera sits Zoom_targ behind the pivot plus the wobble's
        // posOfsZ, and X and Y keep their wobble and shake shifts.
        Vector3 prepCamPosZ = transform.localPosition;
        prepCamPosZ.z = -Zoom_targ + posOfsZ;
        transform.localPosition = prepCamPosZ;
    }
    
}
