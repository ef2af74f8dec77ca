/*
 * Runs a buying loop for ten numbered slots, driven each frame by flags that Timer raises. When a
 * slot's Timer.ProvN flag is up, a request phrase is drawn once from that slot's array and shown
 * in Text. When Timer.SellN is up, the tag in Touching.Kasanie is compared once with that request,
 * and TargetMatched is raised if they match. While this object is within 5 units of Object, every
 * undecided request shows an offer in Panel and Text21. Q accepts it: a random sum goes into
 * TANK.money, and OnPokypBuy and ACCEPT are raised. P closes it and raises ACCEPT only. Bool
 * latches for each slot and each slot-weapon pair keep every step from repeating.
 */
using TMPro;
using UnityEngine;
using UnityEngine.AI;

public class NewBehaviourScript : MonoBehaviour
{
   // Массив фраз о желании купить оружие
    public string[] gunPhrases = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    /// <summary>
    /// Arrays 2 to 10 hold the same three phrases and follow the same exact-string rule, each
    /// feeding only its own slot's pick block.
    /// </summary>
    public string[] gunPhrases2 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases3 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases4 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases5 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases6 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases7 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases8 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases9 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases10 = { "Хочу глок", "Хочу калаш", "Хочу авп" };

    public string[] gunPhrases11 = { "Хочу глок", "Хочу калаш", "Хочу авп" };



    /// <summary>
    /// Raised with the accepted request phrase each time Q completes an offer; the ?. call lets it
    /// run with no subscriber. The phrase is the same for every slot, so a listener cannot tell
    /// which slot sold. As a public static delegate field rather than an event, outside code can
    /// also replace or invoke it directly.
    /// </summary>
    public static System.Action<string> OnPokypBuy;

    /// <summary>
    /// Hidden in Start; nothing else in this class touches it.
    /// </summary>
    public TMP_Text textObject;
    /// <summary>
    /// Distance reference: offers are shown and accepted only while this object's position is less
    /// than 5 units from this object's position.
    /// </summary>
    public GameObject Object;

    /// <summary>
    /// Slot 1's request, null until Timer.Prov triggers the pick. A null request equals none of the
    /// phrase literals, so until then slot 1 can neither match at Sell time nor open an offer.
    /// </summary>
    string gun = null;
    /// <summary>
    /// gun2 to gun10 follow the same rule for slots 2 to 10, each written only by its own slot's
    /// pick block.
    /// </summary>
    string gun2 = null;
    string gun3 = null;
    string gun4 = null;
    string gun5 = null;
    string gun6 = null;
    string gun7 = null;
    string gun8 = null;
    string gun9 = null;
    string gun10 = null;
    string gun11 = null;

    /// <summary>
    /// Last payment for slot 1, drawn from 100 to 349 when Q accepts. It stays 0 until then, so the
    /// Sell block's log prints 0 if the sale check runs before any offer is accepted.
    /// </summary>
    int price = 0;
    /// <summary>
    /// price2 to price10 do the same for slots 2 to 10 and are reused by all three weapon offers of
    /// their slot, so each holds the most recent accepted payment only.
    /// </summary>
    int price2 = 0;
    int price3 = 0;
    int price4 = 0;
    int price5 = 0;
    int price6 = 0;
    int price7 = 0;
    int price8 = 0;
    int price9 = 0;
    int price10 = 0;


    bool IsCalc = false;
    bool IsCalc2 = false;
    bool IsCalc3 = false;
    bool IsCalc4 = false;
    bool IsCalc5 = false;
    bool IsCalc6 = false;
    bool IsCalc7 = false;


    public Animator anim;

    /// <summary>
    /// One latch per slot and weapon. Q or P sets it so that pair's offer shows only once. Slot 1
    /// uses isCome, isCome2 and isCome3 for glock, kalash and awp.
    /// </summary>
    public bool isCome = false;
    public bool isCome2 = false;
    public bool isCome3 = false;
    /// <summary>
    /// Slot 2 uses isComeg, isCome2k and isCome3a for glock, kalash and awp.
    /// </summary>
    public bool isComeg = false;
    public bool isCome2k = false;
    public bool isCome3a = false;
    /// <summary>
    /// From here, three names per slot, in glock, kalash, awp order, cover slots 3 to 6 and 8 to
    /// 10. Slot 7 instead uses isCome6666 for glock, isCome7777 for kalash and isCome5555 for awp.
    /// </summary>
    public bool isCome11 = false;
    public bool isCome22 = false;
    public bool isCome33 = false;
    public bool isCome44 = false;
    public bool isCome55 = false;
    public bool isCome66 = false;
    public bool isCome77 = false;
    public bool isCome88 = false;
    public bool isCome99 = false;
    public bool isCome555 = false;
    public bool isCome666 = false;
    public bool isCome777 = false;
    public bool isCome5555 = false;
    public bool isCome6666 = false;
    public bool isCome7777 = false;
    public bool isCome55555 = false;
    public bool isCome66666 = false;
    public bool isCome77777 = false;
    public bool isCome555555 = false;
    public bool isCome666666 = false;
    public bool isCome777777 = false;
    public bool isCome5555555 = false;
    public bool isCome6666666 = false;
    public bool isCome7777777 = false;


    public TMP_Text accept;
    public bool accepted;

    public GameObject glock;

    public string znach2;

    NavMeshAgent agent;

    public Transform prilavok;

    /// <summary>
    /// Latch for slot 1's sale check, set at the end of that check. Like Proverka2 to Proverka10,
    /// it is static, so every instance shares it. Once any instance runs the check, no instance
    /// runs it again, because nothing in this class clears these latches.
    /// </summary>
    public static bool Proverka;
    public static bool Proverka2;
    public static bool Proverka3;
    public static bool Proverka4;
    public static bool Proverka5;
    public static bool Proverka6;
    public static bool Proverka7;
    public static bool Proverka8;
    public static bool Proverka9;
    public static bool Proverka10;

    /// <summary>
    /// Receives the 0 to 8 roll made in slot 1's sale block; the roll plays no part in the match.
    /// </summary>
    int Rcifra;
    int Rcifra2;
    int Rcifra3;
    int Rcifra4;
    int Rcifra5;
    int Rcifra6;
    int Rcifra7;
    int Rcifra8;
    int Rcifra9;

    /// <summary>
    /// Latch for slot 1's phrase pick. Timer.Prov may stay true for many frames, and without this
    /// latch the request would be redrawn and Text rewritten every frame. These latches are per
    /// instance, unlike the static Proverka ones.
    /// </summary>
    bool ProverkaNuznoyPokupki;
    bool ProverkaNuznoyPokupki2;
    bool ProverkaNuznoyPokupki3;
    bool ProverkaNuznoyPokupki4;
    bool ProverkaNuznoyPokupki5;
    bool ProverkaNuznoyPokupki6;
    bool ProverkaNuznoyPokupki7;
    bool ProverkaNuznoyPokupki8;
    bool ProverkaNuznoyPokupki9;
    bool ProverkaNuznoyPokupki10;

    /// <summary>
    /// Offer label. Start hides it, an offer block shows it, and Q or P hides it again.
    /// </summary>
    public TMP_Text Text21;

    /// <summary>
    /// Raised by a sale check when the tag in Touching.Kasanie names the weapon that slot
    /// requested.
    /// </summary>
    public static event System.Action TargetMatched;
    /// <summary>
    /// Raised whenever an offer is closed, both on Q and on P, so listeners cannot tell acceptance
    /// from refusal through this event alone.
    /// </summary>
    public static event System.Action ACCEPT;

    /// <summary>
    /// Shows "Люди говорят: " plus the latest request; each new pick replaces the previous slot's
    /// line.
    /// </summary>
    public TMP_Text Text;
    /// <summary>
    /// Offer panel, shown together with Text21 and hidden together with it on Q or P.
    /// </summary>
    public GameObject Panel;

    /// <summary>
    /// Toggled by the L key; no other code here reads or changes it.
    /// </summary>
    public GameObject Ppanel;

    public GameObject touchingObject;
    public Transform gameObject1;
    // Start is called before the first frame update
    void Start()
    {
        // Both labels start hidden so no offer text shows before a request exists and the player
        // is in range.
        textObject.gameObject.SetActive(false);
        Text21.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // Each L press flips Ppanel's visibility, independent of the slot logic below.
        if (Input.GetKeyDown(KeyCode.L))
        {
            Ppanel.active = !Ppanel.active;
        }

        // Picks slot 1's request once. Timer.Prov may stay true for many frames, and the
        // ProverkaNuznoyPokupki latch set at the end keeps the phrase from changing. With three
        // phrases, Random.Range(0, 3) yields index 0, 1 or 2.
        if (Timer.Prov == true && !ProverkaNuznoyPokupki)
        {
            
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun = gunPhrases[randomIndex];
            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun);

            // Text keeps only the most recent request; a later slot's pick overwrites this line.
            Text.text = "Люди говорят: " + gun;

            ProverkaNuznoyPokupki = true;
        }

        // Slot 1's sale check. It runs in the first frame Timer.Sell is true and then never again,
        // because the static Proverka latch is set at the end of the block whether or not anything
        // matched.
        if (Timer.Sell == true && Proverka == false)
        {
            // The integer Random.Range excludes its upper bound, so this roll is 0 to 8. It is
            // stored and logged but does not affect the match.
            int randomIndex2 = UnityEngine.Random.Range(0, 9);

            

            Rcifra = randomIndex2;

            // A match needs both the tag in Touching.Kasanie and slot 1's exact request. If Sell
            // arrives before Prov, gun is still null and none of the three tests can pass. Since
            // gun holds one phrase, at most one test passes and TargetMatched is raised at most
            // once here.
            if (Touching.Kasanie == "glock" && gun == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun == "Хочу авп")
            {
                TargetMatched.Invoke();

            }
            // Logs the roll and slot 1's current payment, which is 0 unless an offer was already
            // accepted.
            Debug.Log(randomIndex2);
            Debug.Log(price);


            // Set even when no test passed, so a wrong or missing item at Sell time is not retried
            // in later frames.
            Proverka = true;

            Debug.Log(Touching.Kasanie);
        }


        // Slot 2 repeats slot 1's pick with gunPhrases2 and gun2. Its latch is set before Text is
        // written, which changes nothing within the frame.
        if (Timer.Prov2 == true && !ProverkaNuznoyPokupki2)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases2.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun2 = gunPhrases2[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun2);


           
            ProverkaNuznoyPokupki2 = true;
            Text.text = "Люди говорят: " + gun2;

        }

        // Slot 2's sale check, the same as slot 1's but using gun2 and the static Proverka2 latch.
        if (Timer.Sell2 == true && Proverka2 == false)
        {
            // Roll from 0 to 8, stored in Rcifra2 and logged only.
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra2 = randomIndex2;
            // As in slot 1, at most one of these three tests can pass, because gun2 holds a single
            // phrase.
            if (Touching.Kasanie == "glock" && gun2 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun2 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun2 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price2);

            // Latched whatever the result, so the check is not retried.
            Proverka2 = true;
        }





        // Slot 3's one-time pick, latched by ProverkaNuznoyPokupki3.
        if (Timer.Prov3 == true && !ProverkaNuznoyPokupki3)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases3.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun3 = gunPhrases3[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun3);


            
            ProverkaNuznoyPokupki3 = true;
            Text.text = "Люди говорят: " + gun3;

        }

        // Slot 3's sale check against gun3, run once under the static Proverka3 latch.
        if (Timer.Sell3 == true && Proverka3 == false)
        {
            // Roll from 0 to 8, kept in Rcifra3 and logged.
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra3 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun3 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun3 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun3 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price3);

            Proverka3 = true;
        }





        // Slot 4's one-time pick, latched by ProverkaNuznoyPokupki4.
        if (Timer.Prov4 == true && !ProverkaNuznoyPokupki4)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases4.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun4 = gunPhrases4[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun4);


            
            ProverkaNuznoyPokupki4 = true;
            Text.text = "Люди говорят: " + gun4;

        }

        // Slot 4's sale check against gun4, run once under the static Proverka4 latch.
        if (Timer.Sell4 == true && Proverka4 == false)
        {
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra4 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun4 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun4 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun4 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price4);

            Proverka4= true;
        }



        

        // Slot 5's one-time pick, latched by ProverkaNuznoyPokupki5.
        if (Timer.Prov5 == true && !ProverkaNuznoyPokupki5)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases5.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun5 = gunPhrases5[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun5);


           
            ProverkaNuznoyPokupki5 = true;
            Text.text = "Люди говорят: " + gun5;

        }

        // Slot 5's sale check against gun5, run once under the static Proverka5 latch.
        if (Timer.Sell5 == true && Proverka5 == false)
        {
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra5 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun5 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun5 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun5 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price5);

            Proverka5 = true;
        }




        // Slot 6's one-time pick, latched by ProverkaNuznoyPokupki6.
        if (Timer.Prov6 == true && !ProverkaNuznoyPokupki6)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases6.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun6 = gunPhrases6[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun6);


            
            ProverkaNuznoyPokupki6 = true;
            Text.text = "Люди говорят: " + gun6;

        }

        // Slot 6's sale check against gun6, run once under the static Proverka6 latch.
        if (Timer.Sell6 == true && Proverka6 == false)
        {
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra6 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun6 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun6 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun6 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price6);

            Proverka6 = true;
        }





        // Slot 7's one-time pick, latched by ProverkaNuznoyPokupki7.
        if (Timer.Prov7 == true && !ProverkaNuznoyPokupki7)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases7.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun7 = gunPhrases7[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun7);


           
            ProverkaNuznoyPokupki7 = true;
            Text.text = "Люди говорят: " + gun7;

        }

        // Slot 7's sale check against gun7, run once under the static Proverka7 latch.
        if (Timer.Sell7 == true && Proverka7 == false)
        {
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra5 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun7 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun7 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun7 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price7);

            Proverka7 = true;
        }







        // Slot 8's one-time pick, latched by ProverkaNuznoyPokupki8.
        if (Timer.Prov8 == true && !ProverkaNuznoyPokupki8)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases8.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun8 = gunPhrases8[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun8);


            ProverkaNuznoyPokupki8 = true;
            Text.text = "Люди говорят: " + gun8;

        }

        // Slot 8's sale check against gun8, run once under the static Proverka8 latch.
        if (Timer.Sell8 == true && Proverka8 == false)
        {
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra8 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun8 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun8 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun8 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price8);

            Proverka8 = true;
        }





        // Slot 9's one-time pick, latched by ProverkaNuznoyPokupki9.
        if (Timer.Prov9 == true && !ProverkaNuznoyPokupki9)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases9.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun9 = gunPhrases9[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun9);


            ProverkaNuznoyPokupki9 = true;
            Text.text = "Люди говорят: " + gun9;

        }

        // Slot 9's sale check against gun9, run once under the static Proverka9 latch.
        if (Timer.Sell9 == true && Proverka9 == false)
        {
            int randomIndex2 = UnityEngine.Random.Range(0, 9);
            Rcifra3 = randomIndex2;
            if (Touching.Kasanie == "glock" && gun9 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun9 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun9 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(randomIndex2);
            Debug.Log(price9);

            Proverka9 = true;
        }




        // Slot 10's one-time pick, latched by ProverkaNuznoyPokupki10.
        if (Timer.Prov10 == true && !ProverkaNuznoyPokupki10)
        {
            //Получаем случайный индекс из диапазона доступных индексов
            int randomIndex = UnityEngine.Random.Range(0, gunPhrases10.Length);

            //Присваиваем переменной случайную фразу из массива по выбранному индексу
            gun10 = gunPhrases10[randomIndex];

            //Выводим выбранную фразу в консоль (это для примера, можешь использовать её, как захочешь)
            Debug.Log(gun10);


            ProverkaNuznoyPokupki10 = true;
            Text.text = "Люди говорят: " + gun10;

        }

        // Slot 10's sale check makes no roll; it only runs the three matches against gun10, logs
        // price10 and sets the static Proverka10 latch.
        if (Timer.Sell10 == true && Proverka10 == false)
        {

            if (Touching.Kasanie == "glock" && gun10 == "Хочу глок")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "kalash" && gun10 == "Хочу калаш")
            {
                TargetMatched.Invoke();

            }
            if (Touching.Kasanie == "awp" && gun10 == "Хочу авп")
            {
                TargetMatched.Invoke();

            }

            Debug.Log(price10);

            Proverka10 = true;
        }





        // Everything below runs only while the two positions are less than 5 units apart. For
        // example, positions 3 units apart give 3 < 5, and offers run; at 5 or more, nothing below
        // runs. Only Q or P hide Panel and Text21, so leaving range leaves them as they were.
        if (Vector3.Distance(transform.position, Object.transform.position) < 5f)
        {

            // Slot 1's glock offer, shown every frame while the request is glock and the pair is
            // undecided. Every undecided slot rewrites Text21.text in turn, so when several are
            // pending, the label shows the last one in this order, slot 10 awp being last.
            if (gun == "Хочу глок" && isCome == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);
                // GetKeyDown is true only in the frame the key goes down, and every pending offer
                // below checks it in that same frame. So one Q press accepts every offer that is
                // pending in range at that moment, each paying its own sum.
                if (Input.GetKeyDown(KeyCode.Q))
                {

                    // The integer range excludes 350, so the payment is 100 to 349 and goes
                    // straight into TANK.money; a roll of 230 raises money by 230.
                    price = UnityEngine.Random.Range(100, 350);

                    // Listeners receive the request phrase, not the price or the slot.
                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price;

                    // Without this latch, the offer would reappear next frame because gun is never
                    // cleared.
                    isCome = true;

                    ACCEPT.Invoke();

                    Text21.gameObject.SetActive(false);

                    // Only an accepted sale clears the item tag. Any sale check that has not run
                    // yet then sees no item until Touching sets one again.
                    Touching.Kasanie = null;

                    Panel.SetActive(false);
                }
                // P declines. The pair is latched and ACCEPT is still raised, but no money is
                // paid, OnPokypBuy is not raised and Touching.Kasanie is left as it is.
                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }

            // Slot 1's kalash offer: the same Q and P handling, latched by isCome2.
            if (gun == "Хочу калаш" && isCome2 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price;
                    isCome2 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

            // The indentation differs, but this P test still sits inside the kalash offer, so it
            // runs only while that offer is pending.
            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome2 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 1's awp offer, latched by isCome3.
            if (gun == "Хочу авп" && isCome3 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price;
                    isCome3 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);

                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome3 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }



            
                // Slot 2's glock offer pays into price2 and is latched by isComeg. It runs in the
                // same frame as any other pending offer and overwrites Text21.text if slot 1 set
                // it first.
                if (gun2 == "Хочу глок" && isComeg == false)
                {
                    Panel.SetActive(true);
                    Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                    Text21.gameObject.SetActive(true);


                // Accepting slot 2 draws its own 100 to 349 payment, separate from any slot 1
                // payment made by the same key press.
                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price2 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price2;
                    isComeg = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                // Declining slot 2's glock offer latches isComeg only and takes no money.
                if (Input.GetKeyDown(KeyCode.P))
                {
                    isComeg = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

                // Slot 2's kalash offer, latched by isCome2k.
                if (gun2 == "Хочу калаш" && isCome2k == false)
                {
                    Panel.SetActive(true);
                    Text21.gameObject.SetActive(true);
                    Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                    if (Input.GetKeyDown(KeyCode.Q))
                    {
                        price2 = UnityEngine.Random.Range(100, 350);
                        OnPokypBuy?.Invoke("Хочу калаш");
                        TANK.money += price2;
                    isCome2k = true;
                    ACCEPT.Invoke();
                        Text21.gameObject.SetActive(false);
                        Touching.Kasanie = null;
                        Panel.SetActive(false);
                }


            // Still inside the kalash offer despite the indentation, so it only applies while that
            // offer is pending.
            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome2k = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }


            // Slot 2's awp offer, latched by isCome3a.
            if (gun2 == "Хочу авп" && isCome3a == false)
                {
                    Panel.SetActive(true);
                    Text21.gameObject.SetActive(true);
                    Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                    if (Input.GetKeyDown(KeyCode.Q))
                    {

                        price2 = UnityEngine.Random.Range(100, 350);
                        OnPokypBuy?.Invoke("Хочу авп");
                        TANK.money += price2;
                    isCome3a = true;
                    ACCEPT.Invoke();
                        Text21.gameObject.SetActive(false);
                        Touching.Kasanie = null;
                        Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome3a = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }

            // Slot 3's glock offer, paying into price3 and latched by isCome11.
            if (gun3 == "Хочу глок" && isCome11 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price3 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price3;
                    isCome11 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome11 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 3's kalash offer, latched by isCome22.
            if (gun3 == "Хочу калаш" && isCome22 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price3 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price3;
                    isCome22 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome22 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 3's awp offer, latched by isCome33.
            if (gun3 == "Хочу авп" && isCome33 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price3 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price3;
                    isCome33 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome33 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }

            

            // Slot 4's glock offer, paying into price4 and latched by isCome44.
            if (gun4 == "Хочу глок" && isCome44 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price4 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price4;
                    isCome44 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    // Here Panel is hidden before the tag is cleared; within a single frame the
                    // order has no visible effect.
                    Panel.SetActive(false);
                    Touching.Kasanie = null;
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome44 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 4's kalash offer, latched by isCome55.
            if (gun4 == "Хочу калаш" && isCome55 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price4 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price4;
                    isCome55 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome55 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 4's awp offer, latched by isCome66.
            if (gun4 == "Хочу авп" && isCome66 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price4 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price4;
                    isCome66 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome66 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }

            // Slot 5's glock offer, paying into price5 and latched by isCome77.
            if (gun5 == "Хочу глок" && isCome77 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price5 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price5;
                    isCome77 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome77 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 5's kalash offer, latched by isCome88.
            if (gun5 == "Хочу калаш" && isCome88 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price5 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price5;
                    isCome88 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome88 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 5's awp offer, latched by isCome99.
            if (gun5== "Хочу авп" && isCome99 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price5 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price5;
                    isCome99 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome99 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }

            


            // Slot 6's glock offer, paying into price6 and latched by isCome555.
            if (gun6 == "Хочу глок" && isCome555 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price6 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price6;
                    isCome555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 6's kalash offer, latched by isCome666.
            if (gun6 == "Хочу калаш" && isCome666 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price6 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price6;
                    isCome666 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome666 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 6's awp offer, latched by isCome777.
            if (gun6 == "Хочу авп" && isCome777 == false)
            {

                Panel.SetActive(true);
                
                price6 = UnityEngine.Random.Range(100, 350);
                    Text21.gameObject.SetActive(true);
                    Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                    if (Input.GetKeyDown(KeyCode.Q))
                    {

                        OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price6;
                    isCome777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                // Declining latches isCome777 and pays nothing.
                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }



            // Slot 7's glock offer, paying into price7 and latched by isCome6666, not by the
            // slot's first numbered flag.
            if (gun7 == "Хочу глок" && isCome6666 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price7 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price7;
                    isCome6666 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome6666 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 7's kalash offer, latched by isCome7777.
            if (gun7 == "Хочу калаш" && isCome7777 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price7 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price7;
                    isCome7777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome7777 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

                

            // Slot 7's awp offer, latched by isCome5555.
            if (gun7 == "Хочу авп" && isCome5555 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price7 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price7;
                    isCome5555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome5555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }


            // Slot 8's glock offer, paying into price8 and latched by isCome55555.
            if (gun8 == "Хочу глок" && isCome55555 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price8 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price8;
                    isCome55555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome55555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 8's kalash offer, latched by isCome66666.
            if (gun8 == "Хочу калаш" && isCome66666 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price8 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price8;
                    isCome66666 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome66666 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 8's awp offer, latched by isCome77777.
            if (gun8 == "Хочу авп" && isCome77777 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price8 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price8;
                    isCome77777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome77777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }



            // Slot 9's glock offer, paying into price9 and latched by isCome555555.
            if (gun9 == "Хочу глок" && isCome555555 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price9 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price9;
                    isCome555555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome555555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 9's kalash offer, latched by isCome666666.
            if (gun9 == "Хочу калаш" && isCome666666 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price9 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price9;
                    isCome666666 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    // Panel is hidden before the tag is cleared, as in slot 4's glock offer; the
                    // order makes no difference within the frame.
                    Panel.SetActive(false);
                    Touching.Kasanie = null;
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome666666 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 9's awp offer, latched by isCome777777.
            if (gun9 == "Хочу авп" && isCome777777 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price9 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price9;
                    isCome777777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome777777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }



            // Slot 10's glock offer, paying into price10 and latched by isCome5555555.
            if (gun10 == "Хочу глок" && isCome5555555 == false)
            {
                Panel.SetActive(true);
                Text21.text = "куплю глок, оплата конвертом с неизвестной суммой ";
                Text21.gameObject.SetActive(true);


                if (Input.GetKeyDown(KeyCode.Q))
                {

                    price10 = UnityEngine.Random.Range(100, 350);

                    OnPokypBuy?.Invoke("Хочу глок");
                    TANK.money += price10;
                    isCome5555555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }

                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome5555555 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }


            }

            // Slot 10's kalash offer, latched by isCome6666666.
            if (gun10 == "Хочу калаш" && isCome6666666 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю калаш, оплата конвертом с неизвестной суммой ";
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    price10 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу калаш");
                    TANK.money += price10;
                    isCome6666666 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                    Touching.Kasanie = null;
                }


            if (Input.GetKeyDown(KeyCode.P))
            {
                isCome6666666 = true;
                ACCEPT.Invoke();
                Text21.gameObject.SetActive(false);
                Panel.SetActive(false);
            }
            }

            // Slot 10's awp offer, the last block in range. When several offers are pending, its
            // text is the one Text21 ends up showing for the frame.
            if (gun10 == "Хочу авп" && isCome7777777 == false)
            {
                Panel.SetActive(true);
                Text21.gameObject.SetActive(true);
                Text21.text = "куплю авп, оплата конвертом с неизвестной суммой ";

                if (Input.GetKeyDown(KeyCode.Q))
                {

                    // Same 100 to 349 payment rule as every other slot; for example, a roll of
                    // 349, the largest possible, adds 349 to TANK.money.
                    price10 = UnityEngine.Random.Range(100, 350);
                    OnPokypBuy?.Invoke("Хочу авп");
                    TANK.money += price10;
                    isCome7777777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Touching.Kasanie = null;
                    Panel.SetActive(false);
                }




                // Declining the final offer latches isCome7777777 and raises ACCEPT, leaving money
                // and the item tag unchanged.
                if (Input.GetKeyDown(KeyCode.P))
                {
                    isCome7777777 = true;
                    ACCEPT.Invoke();
                    Text21.gameObject.SetActive(false);
                    Panel.SetActive(false);
                }
            }



        }

    }
}
