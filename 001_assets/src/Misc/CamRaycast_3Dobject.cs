/*
 * Passes mouse input through a render texture. When the UI pointer is over an object named
 * "RawImage", a ray from camMain hits the scene. The texture coordinate of that hit then becomes a
 * viewport point for a second ray from camTexture. Objects hit by the second ray get down, up,
 * over and exit calls on their TriggerCollider, LyokoElement or EasterEgg3D components. lastHit
 * keeps the previous frame's target, so over fires only when the target changes and exit goes to
 * the object that was left.
 */
using UnityEngine;

public class CamRaycast_3Dobject : MonoBehaviour
{
    public Camera camMain;
    public Camera camTexture;

    bool modeDown;
    bool modeUp;

    public Transform lastHit = null;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each flag is true only in the frame the left button was pressed or released.
        if (Input.GetMouseButtonDown(0))
        {
            modeDown = true;
        }
        else
        {
            modeDown = false;
        }

        if (Input.GetMouseButtonUp(0))
        {
            modeUp = true;
        }
        else
        {
            modeUp = false;
        }

        

        // The EventSystem must carry StandaloneInputModuleCustom. Id -1 is the left mouse pointer
        // in Unity's standalone input module.
        UnityEngine.EventSystems.PointerEventData pt = UnityEngine.EventSystems.EventSystem.current.gameObject.GetComponent<StandaloneInputModuleCustom>().GetLastPointerEventDataPublic(-1);

        if (pt != null && pt.pointerEnter != null)
        {
            // When the pointer is anywhere else, nothing runs and lastHit keeps its old value, so
            // no exit is sent.
            if (pt.pointerEnter.name == "RawImage")
            {
                RaycastHit hit;
                Ray ray = camMain.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    // hit.textureCoord is filled only when the collider hit is a MeshCollider. The
                    // UV from 0 to 1 maps directly to camTexture's viewport.
                    ray = camTexture.ViewportPointToRay(hit.textureCoord);

                    Debug.DrawRay(ray.origin, ray.direction * 2000f, Color.grey, 1f);

                    if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                    {
                        if (hit.transform.GetComponent<TriggerCollider>() != null)
                        {
                            Debug.DrawRay(ray.origin, ray.direction * 3000f, Color.green, 1f);
                            // A press is checked before a release, so a press in the same frame
                            // wins.
                            if (modeDown)
                            {
                                hit.transform.GetComponent<TriggerCollider>().OnMouseDownRaycast(); // Mouse Down
                            }
                            else if (modeUp)
                            {
                                hit.transform.GetComponent<TriggerCollider>().OnMouseUpRaycast(); // Mouse Up
                            }
                            // Over is sent once, in the first frame a new transform is hit.
                            if (lastHit != hit.transform)
                            {
                                hit.transform.GetComponent<TriggerCollider>().OnMouseOverRaycast(); // Mouse Over
                            }
                        }

                        if (hit.transform.GetComponent<LyokoElement>() != null)
                        {
                            Debug.DrawRay(ray.origin, ray.direction * 2000f, Color.yellow, 1f);
                            if (modeDown)
                            {
                                hit.transform.GetComponent<LyokoElement>().OnMouseDownRaycast(); // Mouse Down
                            }
                            else if (modeUp)
                            {
                                hit.transform.GetComponent<LyokoElement>().OnMouseUpRaycast(); // Mouse Up
                            }
                            if (lastHit != hit.transform)
                            {
                                hit.transform.GetComponent<LyokoElement>().OnMouseOverRaycast(); // Mouse Over
                            }
                        }

                        // EasterEgg3D reacts only to a press.
                        if (hit.transform.GetComponent<EasterEgg3D>() != null)
                        {
                            if (modeDown)
                            {
                                hit.transform.GetComponent<EasterEgg3D>().OnMouseDownRaycast(); // Mouse Down
                            }
                        }

                        // Mouse Exit
                        mouseExitCheck(hit);

                        lastHit = hit.transform;
                    }
                    else
                    {

                        // On a miss the hit is a default value with a null transform, so the
                        // previous target gets its exit call.
                        mouseExitCheck(hit);

                        lastHit = null;
                    }
                }
                else
                {
                    mouseExitCheck(hit);

                    lastHit = null;
                }
            }
        }
    }

    /// <summary>
    /// Sends exit to lastHit's LyokoElement and TriggerCollider when the ray missed or hit a
    /// different transform.
    /// </summary>
    void mouseExitCheck(RaycastHit hit)
    {
        if (lastHit != null)
        {
            if (hit.transform == null || lastHit != hit.transform)
            {
                if (lastHit.GetComponent<LyokoElement>() != null)
                {
                    lastHit.GetComponent<LyokoElement>().OnMouseExitRaycast(); // Mouse Exit
                }
                if (lastHit.GetComponent<TriggerCollider>() != null)
                {
                    lastHit.GetComponent<TriggerCollider>().OnMouseExitRaycast(); // Mouse Exit
                }
            }
        }
    }
}
