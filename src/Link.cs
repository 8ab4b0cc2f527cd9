/*
 * Opens the address held in URL when urlLinkOrWeb is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Link : MonoBehaviour
{
    public string URL;
    public void urlLinkOrWeb()
    {
        Application.OpenURL(URL);
    }
}
