/*
 * Each frame, writes the target's floored world X and Z as zero-padded text, skipping updates
 * while no target is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniCarteCrd : MonoBehaviour {
    public Transform camTargetRef;
    public Text TXTWord;
    public Text TXTNum_X;
    public Text TXTNum_Z;
    void Update(){
        if(camTargetRef) {
            // Flooring rounds down, so x = -0.5 shows "-0001"; 12345 keeps all five digits.
            TXTNum_X.text = Mathf.FloorToInt(camTargetRef.position.x).ToString("0000");
            TXTNum_Z.text = Mathf.FloorToInt(camTargetRef.position.z).ToString("0000");
        }
    }
}
