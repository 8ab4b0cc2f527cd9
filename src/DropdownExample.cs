/*
 * Fills a UI dropdown with two language names when the scene starts. When the selection changes,
 * it loads a menu scene picked by the index the dropdown reports.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DropdownExample : MonoBehaviour
{

    List<string> languages = new List<string>()
    {
        "Português",
        "English"
    };


    public Dropdown myDropdown;

    public Text selectedLanguage;

    /// <summary>
    /// Any index other than 1 or 2, including 0, leaves the current scene loaded.
    /// </summary>
    public void DropdownIndexChanged (int index)
    {
        if (index == 1)
        {
            SceneManager.LoadScene("Menu");
        }
        else if (index == 2)
        {
            SceneManager.LoadScene("MenuIng");
        }
    }

    // Use this for initialization
    void Start ()
    {
        LanguageList ();
    }

    void LanguageList()
    {
        myDropdown.AddOptions(languages);
    }
}
