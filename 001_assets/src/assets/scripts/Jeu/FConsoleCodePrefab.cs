/*
 * Types the text held in ActionsF.consoleCode.textToAdd into the coding field, one dot-separated
 * piece every 0.01 seconds. startCR restarts the named TypeText coroutine and stopCR halts it. The
 * shown text is trimmed from the front so it stays near 2200 characters.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class FConsoleCodePrefab : FContentPrefab {

    public Animator mainAnm = null;
    public Text coding;
    private bool coroutineStarted;

    public void effacerTexteIntro()
    {
        coding.text = string.Empty;
    }

    public void startCR()
    {
        // The flag lets startCR stop a running copy first, so two typing passes never interleave.
        if (coroutineStarted)
        {
            StopCoroutine("TypeText");
        }
        StartCoroutine("TypeText");
    }

    public void stopCR()
    {
        StopCoroutine("TypeText");
        coroutineStarted = false;
    }

    public void startingCodeIntro()
    {
        ActionsF.consoleCode.startingCodeIntro();
    }

    private IEnumerator TypeText()

    {
        // If the game is paused when the coroutine starts, it ends at once and textToAdd is kept
        // for the next start.
        if (!VarG.modePause)
        {
            coroutineStarted = true;

            // Split drops the dots themselves, so "ab.cd" is typed as "abcd".
            List<string> linesToAdd = ActionsF.consoleCode.textToAdd.Split('.').ToList();

            foreach (string line in linesToAdd)

            {
                coding.text += line;
                if (coding.text.Length > 2200)
                {
                    // Example: a length of 2210 drops its first 60 characters and becomes 2150.
                    coding.text = coding.text.Substring(60,coding.text.Length - 60);
                }

                yield return new WaitForSeconds(0.01f);
            }
            // Split took a snapshot of the text, so anything added to textToAdd during typing is
            // discarded here.
            ActionsF.consoleCode.textToAdd = string.Empty;
            linesToAdd.Clear();

            StopCoroutine(TypeText());
            coroutineStarted = false;
        }
    }

}
