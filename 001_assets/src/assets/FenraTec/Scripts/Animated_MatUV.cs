/*
 * Scrolls a texture across one of four kinds of renderer, picked by typeMat, to animate it. Awake
 * caches only the matching component. LateUpdate then moves a shared offset each frame unless the
 * game is paused, and applies it either as a material texture offset or, for RawImage, as the
 * uvRect position.
 */
using UnityEngine;

public enum modeMatUV { MeshRenderer, Image, SpriteRenderer, RawImage }

public class Animated_MatUV : MonoBehaviour {

    public modeMatUV typeMat = modeMatUV.MeshRenderer;

    #region MeshRenderer
    MeshRenderer mr;
    #endregion

    #region Image
    UnityEngine.UI.Image i;
    #endregion

    #region SpriteRenderer
    SpriteRenderer sp;
    #endregion

    #region RawImage
    UnityEngine.UI.RawImage ri;
    /// <summary>
    /// The original uvRect size is kept so that scrolling moves the rectangle without resizing it.
    /// </summary>
    float ri_W;
    float ri_H;
    #endregion

    [Header("BUG Changement UVRect (SET) pour les RawImages non fonctionnel dans la dernière version de Unity")]
    public Vector2 uvAnimationRate = new Vector2(0, 1);
    public string textureName = "_MainTex";

    Vector2 uvOffset = Vector2.zero;

    // Use this for initialization
    void Awake () {
        // typeMat must already be set when Awake runs, because only the matching component is
        // fetched and the others stay null.
        switch (typeMat)
        {
            case modeMatUV.MeshRenderer:
                mr = GetComponent<MeshRenderer>();
                break;
            case modeMatUV.Image:
                i = GetComponent<UnityEngine.UI.Image>();
                break;
            case modeMatUV.SpriteRenderer:
                sp = GetComponent<SpriteRenderer>();
                break;
            case modeMatUV.RawImage:
                ri = GetComponent<UnityEngine.UI.RawImage>();
                ri_W = ri.uvRect.width;
                ri_H = ri.uvRect.height;
                break;
        }
	}
	
	// Update is called once per frame
	void LateUpdate () {
        if (!VarG.modePause)
        {
            // For example, with a rate of (0,1) and a deltaTime of 0.02, y grows by 0.02 each
            // frame.
            uvOffset += uvAnimationRate * Time.deltaTime;

            // Only values above 10 reset the offset, so a negative rate keeps decreasing.
            if (uvOffset.x > 10 || uvOffset.y > 10f)
                uvOffset = Vector2.zero;


            switch (typeMat)
            {
                case modeMatUV.MeshRenderer:
                    if (mr.enabled)
                    {
                        // Renderer.material gives this renderer its own material instance.
                        mr.material.SetTextureOffset(textureName, uvOffset);
                    }
                    break;
                case modeMatUV.Image:
                    if (i.enabled)
                    {
                        i.material.SetTextureOffset(textureName, uvOffset);
                    }
                    break;
                case modeMatUV.SpriteRenderer:
                    if (sp.enabled)
                    {
                        sp.material.SetTextureOffset(textureName, uvOffset);
                    }
                    break;
                case modeMatUV.RawImage:
                    if (ri.enabled)
                    {
                        Debug.Log("setRI" + uvOffset.x);
                        // RawImage scrolls through its uvRect, not through a material property.
                        ri.uvRect = new Rect(uvOffset.x, uvOffset.y, ri_W, ri_H);
                    }
                    break;
            }
        }
        

    }
}
