/*
 * Runs the same minutes-and-seconds clock as Timer, but with no timed events. A coroutine advances
 * sec by delta once per second, rolls 59 into the next minute, and writes the result into the
 * object named "TimerText". If Timer is also present, both write to that same text.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MonoBehaviour1 : MonoBehaviour
{        
   
    public int min;
    public int sec;
    private TMP_Text _TimerText;

    [SerializeField]
    private int delta;

    

   void Start()
    {
        _TimerText = GameObject.Find("TimerText").GetComponent<TMP_Text>();

        StartCoroutine(ITimer());
    }

    private IEnumerator ITimer()
    {
        while (true)
        {
            // Setting sec to -1 makes the addition below land on 0 when delta is 1.
            if (sec == 59)
            {
                min++;//yvel
                sec = -1;
            }

            sec += delta;
            _TimerText.text = min.ToString("D2") + " : " + sec.ToString("D2");

            yield return new WaitForSeconds(1);
        }
    }

   void Update()
    {
        
    
       
    }
}
