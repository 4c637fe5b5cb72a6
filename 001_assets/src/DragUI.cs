/*
 * Lets the mouse drag this object: a press records the distance to the camera and notifies the
 * Fenetre component, each frame while dragging moves the object along the mouse ray, and release
 * ends the drag.
 */
using UnityEngine;

// This class is used to manage the motions of GameObjects
public class DragUI : MonoBehaviour
{   
    private bool dragging;
    private float distance;

    CursorLockMode wantedMode;

    void OnMouseEnter()
    {
    }

    void SetCursorState()
    {
        // The cursor is hidden only when wantedMode is Locked.
        Cursor.visible = (CursorLockMode.Locked != wantedMode);
    }

    void OnMouseExit()
    {
        wantedMode = CursorLockMode.None;
        SetCursorState();

    }


    void OnMouseDown()
    {
        // Vector2.Distance compares only x and y, so any depth offset between the object and the
        // camera is ignored.
        distance = Vector2.Distance(transform.position, Camera.main.transform.position);
        dragging = true;
        SetCursorState();
        GetComponent<Fenetre>().startDragging();

    }


    void OnMouseUp()
    {
        dragging = false;
        SetCursorState();
        GetComponent<Fenetre>().stopDragging();
    }

    void Update()
    {
        if (dragging)
        {
            Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray point is reduced to a Vector2, so assigning it to the position sets z to 0.
            Vector2 rayPoint = mouseRay.GetPoint(distance);
            transform.position = rayPoint;
        }
    }
}
