/*
 * Counts the time value down one frame at a time with a coroutine that restarts itself, and shows
 * it as mm:ss. At 0.5 or below, LateUpdate stops the countdown, shows the rewarded ad object and
 * fills the shared spinner until it passes 0.99, then reports a fail and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{
    public Text timerText;
    public float time = 1200f;
    public bool stopTimer = false, stopSpinner = false;

    void Start()
    {
        StartCoroutine(StartCoundownTimer());
    }
    public IEnumerator StartCoundownTimer()
    {
        if(stopTimer == false)
        {
            time -= Time.deltaTime;
            yield return null;
            string minutes = Mathf.Floor(time / 60).ToString("00");
            // For example, time 75.4 gives "01" and "15", shown as "01:15".
            string seconds = Mathf.Floor(time % 60).ToString("00");
            timerText.text = minutes + ":" + seconds;

            StartCoroutine(StartCoundownTimer());
        }
    }

    void LateUpdate()
    {
        if(time <= 0.5f && stopTimer == false)
        {
            stopTimer = true;
            GameplayScript_Handler.gsh.rewardedAd.SetActive(true);
        }
        if(stopTimer == true)
        {
            if (stopSpinner == false)
            {
                // Adds 0.006 each frame, so from zero the spinner passes 0.99 after about 166
                // frames.
                GameplayScript_Handler.gsh.spinnerImage.fillAmount += 0.006f;
            }

            if (GameplayScript_Handler.gsh.spinnerImage.fillAmount > 0.99f)
            {
                GameplayScript_Handler.gsh.levelFail_CompleteStatusEvent(false);
                this.gameObject.SetActive(false); 
            }
        }
    }
}
