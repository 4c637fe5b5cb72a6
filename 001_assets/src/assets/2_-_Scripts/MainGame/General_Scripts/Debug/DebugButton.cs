using UnityEngine;
using UnityEngine.UI;

public class DebugButton : MonoBehaviour
{
    public GameObject clip;
    public GameObject nomTXT;

    public int actionID;

    public DebugButton(string nom, int numAction)
    {
        nomTXT.GetComponent<Text>().text = nom;
        actionID = numAction;    
    }


    public void action()
    {

    }

    public void suppr()
    {

    }
}
