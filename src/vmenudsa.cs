/*
 * Has the same pause behaviour: Escape shows Panel, Further hides it, and StartGame loads the
 * "menu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class vmenudsa : MonoBehaviour
{
     public GameObject Panel;

    public void StartGame()
   {
    SceneManager.LoadScene("menu");
   }
    // Update is called once per frame
    void Update()
    {
   if(Input.GetKeyDown(KeyCode.Escape)){
     Panel.SetActive(true);
   }
    }
    public void Further(){
      Panel.SetActive(false);
    }
}
