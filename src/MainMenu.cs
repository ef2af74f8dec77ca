/*
 * Main menu buttons: StartGame loads the "project" scene, Options toggles PanelOb, and ExitGame
 * quits the built application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
     public GameObject PanelOb;
    public void StartGame()
   {
    SceneManager.LoadScene("project");
   }
   public void Options(){
    PanelOb.active =! PanelOb.active;
   
   }
    public void ExitGame()
   {
    Application.Quit();
   }
    
}
