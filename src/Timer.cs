/*
 * Keeps a minutes-and-seconds game clock in a coroutine and shows it in the "TimerText" object.
 * Update reads the clock every frame to fire timed events. Every minute at second 3 it spawns a
 * random gun prefab at Empty, and at fixed times it sets the public static Prov and Sell flags
 * that other scripts can poll. From 10:00 onward it shows panel when money is under 2000 and
 * panel2 otherwise. Nothing here resets the static flags, so once set they stay true for the rest
 * of the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{        
   
    public int min;
    public int sec;
    private TMP_Text _TimerText;

    [SerializeField]
    private int delta;

    public GameObject Panel;
    public Transform AkSpawnPoint;
    public Transform GlockSpawnPoint;
    public Transform AwpSpawnPoint;
    public Transform Empty;
    private int random;

    private bool objectThrown = false;

   public static event Action KASSA;

   public static bool Sell;
    public static bool Sell2;
    public static bool Sell3;
    public static bool Sell4;
    public static bool Sell5;
    public static bool Sell6;
    public static bool Sell7;
    public static bool Sell8;
    public static bool Sell9;
    public static bool Sell10;
    public static bool Sell11;

    public GameObject panel;
    public GameObject panel2;
   

public static bool Prov;
 public static bool Prov2;
  public static bool Prov3;
   public static bool Prov4;
    public static bool Prov5;
    public static bool Prov6;
    public static bool Prov7;
    public static bool Prov8;
     public static bool Prov9;
    public static bool Prov10;
     public static bool Prov11;
   

   void Start()
    {
        _TimerText = GameObject.Find("TimerText").GetComponent<TMP_Text>();

        StartCoroutine(ITimer());
    }

    private IEnumerator ITimer()
    {
        while (true)
        {
            // With a delta of 1, 59 becomes -1 and then 0 while min goes up by one, so 00:59 is
            // followed by 01:00.
            if (sec == 59)
            {
                min++;//yvel
                sec = -1;
            }
        
            sec += delta;
            // D2 pads to two digits, so min 1 and sec 5 show as "01 : 05".
            _TimerText.text = min.ToString("D2") + " : " + sec.ToString("D2");

            yield return new WaitForSeconds(1);
        }
    }

   void Update()
    {
        // While the clock reads 30 minutes and money is under 1000, Panel is shown.
        if(min == 30 && TANK.money <1000)
        {
            Panel.SetActive(true);
        }
       
        // The clock stays at second 3 for a whole second, across many frames, so objectThrown
        // limits the spawn to once; second 5 clears the flag for the next minute.
        if (sec == 3 && !objectThrown)
{
  System.Random rand = new System.Random();
  // Next(0, 4) returns 0 to 3, and a result of 0 spawns nothing that minute.
  random = rand.Next(0, 4);
 
 if(random == 1)
 {
     Instantiate(AkSpawnPoint, Empty.position, Quaternion.identity);
 }
 
 if(random == 2)
 {
     Instantiate(GlockSpawnPoint, Empty.position, Quaternion.identity);
 }
  if(random == 3)
 {
     Instantiate(AwpSpawnPoint, Empty.position, Quaternion.identity);
 }
 if(random == 4)
 {
     Instantiate(AwpSpawnPoint, Empty.position, Quaternion.identity);
 }
objectThrown = true;
}
        if (sec == 5)
        {
            objectThrown = false;
        }




        // The Prov flags fire at seconds 7 and 33 and the Sell flags at seconds 20 and 50 of
        // minutes 0 to 4. Sell11 fires at 10:00.
        if (sec == 20 && min == 0)
        {
            Sell = true;
        }

        if (sec == 7 && min == 0)
        {
            Prov = true;
        }

        if (sec == 50 && min == 0)
        {
            Sell2 = true;
        }

        if (sec == 33 && min == 0)
        {
            Prov2 = true;
        }

        if (sec == 20 && min == 1)
        {
            Sell3 = true;
        }

        if (sec == 7 && min == 1)
        {
            Prov3 = true;
        }
         if (sec == 50 && min == 1)
        {
            Sell4 = true;
        }
        if (sec == 33 && min == 1)
        {
            Prov4 = true;
        }
        if (sec == 20 && min == 2)
        {
            Sell5 = true;
        }
        if(sec == 7 && min == 2)
        {
            Prov5 = true;
        }
         if(sec == 50 && min == 2)
        {
            Sell6 = true;
        }
        if(sec == 33 && min == 2)
        {
            Prov6 = true;
        }
        if (sec == 20 && min == 3)
        {
            Sell7 = true;
        }
        if(sec == 7 && min == 3)
        {
            Prov7 = true;
        }
         if(sec == 50 && min == 3)
        {
            Sell8 = true;
        }
        if(sec == 33 && min == 3)
        {
            Prov8 = true;
        }
        if (sec == 20 && min == 4)
        {
            Sell9 = true;
        }
        if(sec == 7 && min == 4)
        {
            Prov9 = true;
        }
         if(sec == 50 && min == 4)
        {
            Sell10 = true;
        }
        if(sec == 33 && min == 4)
        {
            Prov10 = true;
        }
        if (sec == 0 && min == 10)
        {
            Sell11 = true;
        }
   // These checks run every frame after Sell11, so the panel follows money changes after 10:00,
   // one panel shown and the other hidden.
   if(Sell11 && TANK.money <2000)
   {
     panel.SetActive(true);
     panel2.SetActive(false);
   }
    if(Sell11 && TANK.money >=2000)
   {
     panel2.SetActive(true);
     panel.SetActive(false);
   }
    }
}
