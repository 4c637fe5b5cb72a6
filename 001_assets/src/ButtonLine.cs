/*
 * A menu line that takes its Text and Button from its own GameObject and reads a numeric id from
 * its name. initFirst fills texte and bt, so it has to run before any other member. The pointer
 * handlers pass this line and an action to MenuBase.MenuButtonAction. actionB takes an action, a
 * word and a LevelPreference, and passes the level's value to setText. setText either shows a
 * description on Enter or writes the label, which always ends in "_", and hides the line when the
 * word is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonLine : MonoBehaviour
{
    [HideInInspector]
    public Text texte;

    [HideInInspector]
    public int id;

    [HideInInspector]
    Button bt;

    public void initFirst()
    {
        texte = GetComponent<Text>();
        bt = GetComponent<Button>();

        // Names are expected to start with "line". A mismatch only logs a warning, and parsing
        // still goes on.
        if (name.Substring(0, 4) != "line")
        {
            Debug.LogWarning("buttonLine mal nommé!");
        }
        // The rest of the name becomes the id, so "line12" gives 12. If the rest is not a number,
        // TryParse leaves id at 0.
        int.TryParse(name.Substring(4), out id);
        texte.text = string.Empty;
        bt.interactable = true;

    }

    public void initialiser()
    {
        texte.text = string.Empty;
        bt.interactable = true;

        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
        // The line is cleared and hidden before MenuBase is told about the Init action.
        MenuBase.MenuButtonAction(this, BtnLineAction.Init);
    }

    public void setOnOff()
    {
        // Once the button is not interactable, hovering over it in setText clears the description
        // instead of showing one.
        bt.interactable = false;
    }

    public void actionB(BtnLineAction blAction, string word, LevelPreference level, bool doSetText = true, bool hasDescr = false, bool feminine = false)
    {
        // On a click the level is raised before the text is built, so the label shows the new
        // value.
        if (blAction == BtnLineAction.Click)
            level.Increase();

        if (blAction == BtnLineAction.Enter || blAction == BtnLineAction.Click || blAction == BtnLineAction.Init)
        {
            if (doSetText)
            {
                setText(blAction, word, level.toLevelValue(feminine), true, hasDescr);
            }
        }
    }

    public void OnPointerClick()
    {
        MenuBase.MenuButtonAction(this, BtnLineAction.Click);
    }

    public void OnPointerEnter()
    {
        MenuBase.MenuButtonAction(this, BtnLineAction.Enter);
    }

    public void OnPointerExit()
    {
        MenuBase.SetDescription(string.Empty, false, true);
    }

    /// <summary>
    /// An Enter action only changes the description and never touches the label. Any other action
    /// rewrites or hides the label.
    /// </summary>
    public void setText(BtnLineAction blAction, string wordToTranslate = "", string translatedValue = "", bool translateFirstWord = true, bool hasDescription = false, string replaceDescription = "")
    {
        if (blAction == BtnLineAction.Enter)
	    {
            if (!bt.interactable)
            {
                MenuBase.SetDescription(string.Empty, bt.interactable, false);
            }	
            else
            {
                if (hasDescription)
                {
                    if (replaceDescription != string.Empty)
                    {
                        // The description key is the replacement word, or else the word itself,
                        // with "DESCR" added, so "SOUND" gives "SOUNDDESCR".
                        MenuBase.SetDescription(replaceDescription + "DESCR", bt.interactable, false);
                    }
                    else
                    {
                        MenuBase.SetDescription(wordToTranslate + "DESCR", bt.interactable, false);
                    }
                }   
            }
	    }
	    else
	    {
            // An empty word means the line has nothing to show, so it is hidden.
            if (wordToTranslate == string.Empty)
            {
                texte.text = string.Empty;
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
            }
            else
            {
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }

                if (translatedValue != string.Empty)
                {
                    if (translateFirstWord)
                    {
                        // For example, the word "VOLUME" with value "5" shows the looked-up word
                        // followed by ": 5_".
                        texte.text = MSG.getWord(wordToTranslate) + ": " + translatedValue + "_";
                    }
                    else
                    {
                        texte.text = wordToTranslate + ": " + translatedValue + "_";
                    }
                }
                else
                {
                    if (translateFirstWord)
                    {
                        texte.text = MSG.getWord(wordToTranslate) + "_";
                    }
                    else
                    {
                        texte.text = wordToTranslate + "_";
                    }
                }
            }
	    }
    }
}
