using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the score carried by the static field when the results scene starts.
/// </summary>
public class Score : MonoBehaviour
{

    /// <summary>
    /// Static and never saved, so the best score resets when the app restarts.
    /// </summary>
    static private int highscore = 0;
    static public int score = 0;
    public Text scoreText;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

        // Check if the current score is a high score
        if (score > highscore)
        {
            highscore = score;
        }

        // The label is always in English, even in the Portuguese flow.
        scoreText.text = "Score: " + score;


    }
}
