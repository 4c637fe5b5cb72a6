/*
 * Holds five number objects and two Animators. startTimer launches timerHandler as a
 * SafeCoroutine, stored in myTimer, and starts both Animators on their boucle state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Edelweiss.Coroutine;

public class FCryptoSmasherPrefab : FContentPrefab {

    public GameObject number0;
    public GameObject number1;
    public GameObject number2;
    public GameObject number3;
    public GameObject number4;

    public Animator animTexte = null;
    public Animator animCrypto = null;
    public SafeCoroutine myTimer;

    public void Start()
    {
    }


    public void startTimer()
    {
        myTimer = this.StartSafeCoroutine(timerHandler()); 
        animTexte.Play("boucle");
        animCrypto.Play("boucle");
    }

    /// <summary>
    /// Waits one second a single time and then finishes, without looping or calling anything.
    /// </summary>
    public IEnumerator timerHandler()
    {
        yield return new WaitForSeconds(1.0f);

    }

}
