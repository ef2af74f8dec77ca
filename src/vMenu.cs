/*
 * Escape shows the pause Panel, Further hides it again, and StartGame loads the scene named
 * "menu".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class vMenu : MonoBehaviour
{
  public GameObject Panel;
    
    public void StartGame()
   {
    SceneManager.LoadScene("menu");
   }

    // Update is called once per frame
    void Update()
    {
   // Escape only ever opens the panel, so closing it needs Further.
   if(Input.GetKeyDown(KeyCode.Escape)){
     Panel.SetActive(true);
   }
    }
    public void Further(){
      Panel.SetActive(false);
    }
}
