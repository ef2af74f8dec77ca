/*
 * Ypr turns Panel on; nothing here turns it off.
 */
using UnityEngine;

public class PanelOpener : MonoBehaviour
{
    public GameObject Panel;
   void Ypr(){
    Panel.SetActive(true);
   }
}
