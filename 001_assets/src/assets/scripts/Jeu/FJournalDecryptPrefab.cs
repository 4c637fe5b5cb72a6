/*
 * startTimer runs an endless SafeCoroutine, kept in coroutineTIMERdecryptage. Every half second it
 * calls ActionsF.journalDecrypt.onDecryptTime unless VarG.modePause is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Edelweiss.Coroutine;

public class FJournalDecryptPrefab : FContentPrefab {
    public SafeCoroutine coroutineTIMERdecryptage;

    public void startTimer()
    {
        coroutineTIMERdecryptage = this.StartSafeCoroutine(boucle());
        IEnumerator boucle() { while (true) yield return TIMERdecryptageTick(); }
    }

    public IEnumerator TIMERdecryptageTick()
    {
        if (!VarG.modePause)
        {
            ActionsF.journalDecrypt.onDecryptTime();
        }
        // The half-second wait also runs while paused, so the loop keeps its pace and simply skips
        // the call.
        yield return new WaitForSeconds(0.5f);
    }
}
