/*
 * Tracks the pointer over a UI element and, for the virtual map, switches camera control and the
 * cursor texture. Entering or pressing on the map collider unlocks camera control and shows the
 * map cursor, and leaving it locks control and restores the default cursor. Dragging a map border
 * locks control until the drag ends. The static dragBordersOfCarteV and cursorCarte are shared by
 * every instance, so a border drag on one object blocks the cursor switch on the map collider.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OverCheck : MonoBehaviour
{
    public bool isOver;
    bool isDown;
    public bool isCarteV_collider;
    public bool isCarteV_borders;
    public static bool dragBordersOfCarteV;
    static bool cursorCarte = false;

    public void OnPointerEnter()
    {
        isOver = true;
        if (isCarteV_collider && !dragBordersOfCarteV && !ActionsF.carteVirtuelle.locateMode)
        {
            ActionsF.carteVirtuelle.lockCamControl(false);
            Cursor.SetCursor(GameScene.cursorTextureCarte, Vector2.zero, CursorMode.Auto);
            cursorCarte = true;
        }
    }

    public void OnBeginDrag()
    {
        if (isCarteV_borders) { dragBordersOfCarteV = true; ActionsF.carteVirtuelle.lockCamControl(true); }
    }

    public void OnEndDrag()
    {
        Cursor.lockState = CursorLockMode.None;
        if (isCarteV_borders)
        {
            dragBordersOfCarteV = false;
            // After a border drag, camera control is unlocked only if the raw locator is showing;
            // otherwise it stays locked.
            if (ActionsF.carteVirtuelle.graph.rawLocator.isActiveAndEnabled) { ActionsF.carteVirtuelle.lockCamControl(false); }
            else { ActionsF.carteVirtuelle.lockCamControl(true); }
        }
    }

    public void OnPointerExit()
    {
        isOver = false;
        if (isCarteV_collider)
        {
            ActionsF.carteVirtuelle.lockCamControl(true);
            Cursor.SetCursor(GameScene.cursorTextureDefault, Vector2.zero, CursorMode.Auto);
            cursorCarte = false;
        }
    }

    public void OnPointerOver()
    {
    }

    public void OnDrag()
    {
        isDown = true;
    }

    public void OnPointerDown()
    {
        isDown = true;
        // Applies the map cursor on press when entry did not, for example because the pointer
        // entered during a border drag or locate mode that has since ended.
        if (isOver && !cursorCarte && isCarteV_collider && !dragBordersOfCarteV && !ActionsF.carteVirtuelle.locateMode)
        {
            Debug.Log("OnPointerDown");
            ActionsF.carteVirtuelle.lockCamControl(false);
            Cursor.SetCursor(GameScene.cursorTextureCarte, Vector2.zero, CursorMode.Auto);
            cursorCarte = true;
        }
    }

    public void UpdateAfterLocMode()
    {
    }

    public void OnPointerUp()
    {
        isDown = false;
    }
}
