/*
 * Quits the application when Escape is pressed in any frame, or whenever doExitGame is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Exit : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    public void doExitGame()
    {
        Application.Quit();
    }
}
