/*
 * Sets up menu buttons that open either the in-game help or an external web page. The static
 * initialisation walks every button in ActionsF.kiwi.graph.listeBTN and calls init on each one.
 * init picks a link and a localized label from the GameObject's name. It must run before any
 * click, because OnHelpButtonClick reads the stored link. Clicking the help entry plays the menu
 * selection sound and runs the help action; any other stored link is passed to
 * GameScene.clicToURL.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonHelp : MonoBehaviour
{
	public Text texte;
	/// <summary>
	/// Set by init. The value "help" marks the internal help screen rather than a web address.
	/// </summary>
	[HideInInspector]public string lien;

	public static void initialisation()
	{
		foreach (ButtonHelp b in ActionsF.kiwi.graph.listeBTN)
		{
			b.init();
		}
	}

	void init()
    {
		// A button whose name matches no case keeps its previous link and label text.
		switch(gameObject.name){
			case "help":
				lien = "help";
				texte.text = MSG.getWord("kiwi_help");
			break;
			case "news":
                if (VarG.langage == "fr")
                {
                    lien = "http://www.fansite.example/ifscl";
                }
                else
                {
                    lien = "http://www.indiedb.com/games/ifscl";
                }
				texte.text = MSG.getWord("kiwi_news");
			break;
            case "progressionlog":
                lien = "http://docs.google.com/document/d/PROGRESSION_LOG_DOCUMENT_ID";
                texte.text = "progression log";
                break;
			case "forumfr":
				lien = "http://forum.fansite.example/viewtopic.php?t=5040&postdays=0&postorder=asc&start=0";
				texte.text = MSG.getWord("kiwi_forumfr");
			break;
			case "fb":
				lien = "http://www.facebook.com/pages/IFSCL-Code-Lyoko-Game/FACEBOOK_PAGE_ID";
				texte.text = MSG.getWord("kiwi_fb");
			break;
			case "ask":
				lien = "http://ask.fm/exampleuser";
				texte.text = MSG.getWord("kiwi_ask");
			break;
            case "bugreport":
                lien = "https://docs.google.com/document/d/BUG_REPORT_DOCUMENT_ID/";
				texte.text = MSG.getWord("kiwi_bugreport");
            break;
            case "videos":
                lien = "http://www.youtube.com/playlist?list=PLAYLIST_ID";
                texte.text = MSG.getWord("kiwi_videos");
            break;
            case "faq":
                if (VarG.langage == "fr")
                {
                    lien = "http://www.fansite.example/ifscl/faq.cl";
                }
                else
                {
                    lien = "http://en.fansite.example/ifscl/faq.cl";
                }
                texte.text = MSG.getWord("kiwi_faq");
            break;
        }
    }

	public void OnHelpButtonClick()
    {
		if(lien == "help")
        {
			BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot( BanqueSonore.Instance.sonMenuBtnSelect);
			ActionsF.help.execution(false);
		}
        else
        {
			GameScene.clicToURL( lien );
		}
	}
}
