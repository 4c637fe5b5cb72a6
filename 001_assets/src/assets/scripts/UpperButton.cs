/*
 * A top-bar button whose GameObject name selects both its label and its click action. MajName
 * writes the label into texte: a translated word from MSG for fullscreen and search, fixed English
 * text for some buttons, or the name of one of the eight F-key commands for shortcut1 to
 * shortcut8. Clic first plays an interface sound, then runs the action for the same name. For
 * example, it pauses, toggles fullscreen, opens the search or terminal, saves a screenshot, or
 * calls an F-key shortcut.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class UpperButton : MonoBehaviour {
    public Text texte;
    /// <summary>
    /// A name not in the switch leaves the label unchanged. Shortcut labels read the F-key command
    /// names when called, so call this again after those commands are reassigned.
    /// </summary>
    public void MajName() {
        switch (this.name) {
            case "menu":
                this.texte.text = "menu";
                break;
            case "fullscreen":
                this.texte.text = MSG.getWord("fullscreen") + " on/off";
                break;
            case "search":
                this.texte.text = MSG.getWord("search");
                break;
            case "sound":
                this.texte.text = "sound on/off";
                break;
            case "screen":
                this.texte.text = "screenshot";
                break;
            case "terminal":
                this.texte.text = "terminal";
                break;
            case "shortcut1":
                this.texte.text = FKeyCommandes.F1command.nom;
                break;
            case "shortcut2":
                this.texte.text = FKeyCommandes.F2command.nom;
                break;
            case "shortcut3":
                this.texte.text = FKeyCommandes.F3command.nom;
                break;
            case "shortcut4":
                this.texte.text = FKeyCommandes.F4command.nom;
                break;
            case "shortcut5":
                this.texte.text = FKeyCommandes.F5command.nom;
                break;
            case "shortcut6":
                this.texte.text = FKeyCommandes.F6command.nom;
                break;
            case "shortcut7":
                this.texte.text = FKeyCommandes.F7command.nom;
                break;
            case "shortcut8":
                this.texte.text = FKeyCommandes.F8command.nom;
                break;
        }
    }
    /// <summary>
    /// The screenshot sound and the generic button sound are chosen before the switch, so a sound
    /// plays even for a name that has no action below.
    /// </summary>
    public void Clic() {
        if (name == "screen") {
            BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonTakeScreenshot);
        } else {
            BanqueSonore.Instance.sourceBruitagesInterface.PlayOneShot(BanqueSonore.Instance.sonUpperButton);
        }
        switch (this.name) {
            case "menu":
                GameScene.enablePause();
                break;
            case "fullscreen":
                GameScene.fullscreenChange();
                break;
            case "search":
                ActionsF.kiwi.execution(true);
                break;
            case "screen":
                // The stamp is the culture-formatted short date, an underscore, the short time,
                // then the seconds with no separator. The underscore is replaced first, so it
                // becomes a hyphen before slashes and colons turn into underscores. Spaces and
                // commas are then dropped, leaving only characters usable in a file name.
                string toTime = System.DateTime.Now.ToShortDateString() + "_" + System.DateTime.Now.ToShortTimeString() + System.DateTime.Now.Second.ToString();
                toTime = toTime.Replace("_", "-");
                toTime = toTime.Replace("/", "_");
                toTime = toTime.Replace(":", "_");
                toTime = toTime.Replace(" ", string.Empty);
                toTime = toTime.Replace(",", string.Empty);
                Debug.Log("toTime" + toTime);
                // Files go to VarG.screenshotPath, named IFSCL, the version number, an underscore
                // and the stamp, with a .png extension; the screenshot filter is shown right after
                // the call.
                Application.CaptureScreenshot(Path.Combine(VarG.screenshotPath, "IFSCL" + VarG.numeroversion + "_" + toTime + ".png"));
                GameScene.filtreScreenshot.SetActive(true);
                break;
            case "terminal":
                ActionsF.commandes.execution(true);
                break;
            case "shortcut1":
                // The same F-key command name that MajName shows as the label is passed to the
                // terminal commands, so label and action stay in step.
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F1command.nom);
                break;
            case "shortcut2":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F2command.nom);
                break;
            case "shortcut3":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F3command.nom);
                break;
            case "shortcut4":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F4command.nom);
                break;
            case "shortcut5":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F5command.nom);
                break;
            case "shortcut6":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F6command.nom);
                break;
            case "shortcut7":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F7command.nom);
                break;
            case "shortcut8":
                ActionsF.commandes.CallFShortcut(FKeyCommandes.F8command.nom);
                break;
        }
    }
}
