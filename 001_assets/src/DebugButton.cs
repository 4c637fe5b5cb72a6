/*
 * Component holding an action number and a label object; its action and suppr methods are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugButton : MonoBehaviour
{
    public GameObject clip;
    public GameObject nomTXT;

    public int actionID;

    public DebugButton(string nom, int numAction)
    {
        actionID = numAction;    
        if (nomTXT != null)
            nomTXT.GetComponent<Text>().text = nom;
    }


    public void action()
    {

    }

    public void suppr()
    {

    }
}
