/*
 * Mirrors TANK.money into Text21 every frame, so the label follows every purchase and pickup.
 */
using TMPro;
using UnityEngine;

public class Text : MonoBehaviour
{
   public TMP_Text Text21;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       Text21.text = TANK.money.ToString();
    }

}
