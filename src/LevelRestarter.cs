/*
 * Reloads the active scene by build index; static fields such as TANK.money keep their values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelRestarter : MonoBehaviour
{
    public void Restart(){
SceneManager.LoadScene(SceneManager.GetActiveScene() .buildIndex);
    }
}
