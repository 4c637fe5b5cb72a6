using UnityEngine;

//ligne tracée sur la carte virtuelle entre le guide centré et son objectif
public class ObjectiveLine : MonoBehaviour
{
    public LineRenderer line;
    private LyokoGuide target;

    public void SetTarget(LyokoGuide g)
    {
        target = g;
    }

    public void SetNull()
    {
        target = null;
        line.enabled = false;
    }

    /// <summary>
    /// The line is hidden on any frame where the guide or its objective is null, so SetTarget needs
    /// no separate enable.
    /// </summary>
    void Update()
    {
        if (target != null && target.objectif != null)
        {
            line.enabled = true;
            line.SetPosition(0, target.transform.position);
            line.SetPosition(1, target.objectif.transform.position);
        }
        else
        {
            line.enabled = false;
        }
    }
}
