using UnityEngine;

/// <summary>
/// Redirects every camera except finalRenderCam into one 1024x512 texture, which is then assigned
/// to mat.
/// </summary>
public class RenderBufferControl : BaseObject {
    public Material mat;

    // set the camera responsible for producing the image we see
    public Camera finalRenderCam;

    private RenderTexture _rTex;
    private Camera _cam;

    void OnEnable()
    {
        // The aspect is read before any camera is retargeted and then copied onto finalRenderCam.
        float aspect = Camera.main.aspect;

        // get this camera
        _cam = GetComponent<Camera>();

        // create the render buffer
        _rTex = new RenderTexture(1024, 512, 24);
        _rTex.isPowerOfTwo = false;

        // set it as this camera's target
        _cam.targetTexture = _rTex;

        // find all other cameras rendering to default target
        Camera[] cams = FindObjectsOfType(typeof(Camera)) as Camera[];
        // finalRenderCam ends one above the highest other depth. For example, depths 0 and 2 give
        // 3, and with no other cameras it gets 0.
        var highestDepth = -1f;
        for (int i = 0; i < cams.Length; i++)
        {
            // don't set the final render camera
            if (cams[i] == finalRenderCam)
                continue;

            // find what the highest depth is
            if (cams[i].depth > highestDepth)
                highestDepth = cams[i].depth;

            // set them to our render buffer target
            cams[i].targetTexture = _rTex;
        }

        // make sure the final render camera is rendered last
        finalRenderCam.depth = highestDepth + 1f;
        finalRenderCam.aspect = aspect;
    }

    void OnDisable()
    {
        // reset the cameras to their normal rendering
        Camera[] cams = FindObjectsOfType(typeof(Camera)) as Camera[];
        for (int i = 0; i < cams.Length; i++)
        {
            cams[i].targetTexture = null;
        }
        _rTex.Release();
    }

    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
        // The image passes through unchanged, and mat gets the buffer again each frame.
        Graphics.Blit(source, dest);
        mat.mainTexture = _rTex;
    }
}
