/*
 * Runs a timed two-choice quiz with English messages. It shows each question from parallel arrays
 * indexed by idPergunta, and those arrays need matching lengths. Pressing a button compares that
 * button's text with corretas, adds points on a match, and moves on. Update counts the timer down
 * each frame. Either the last answer or the timer reaching zero stores the score in the static
 * Score.score and loads FinalING.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ResponderING : MonoBehaviour
{
  [Header("Buttons Text")]
  public Text buttonOne;
  public Text buttonTwo;
  [Space]
  public int idTema;
  public Text pergunta, resposta1, resposta2;
  public string[] perguntas;
  public string[] alternativa1;
  public string[] alternativa2;
  public string[] corretas;
  private int idPergunta;
  private float acertos, questoes, media;
  private int notaFinal;
  public Text AcabouTempo;
  public Text scoreDisplayText;
  public Text timeRemainingDisplayText;
  private float timeRemaining;
  public int playerScore;
  public int timeLimitInSeconds;
  public int pointsAddedForCorrectAnswer;
  public Text correct;
  void Start()
  {

    timeRemaining = timeLimitInSeconds;
    UpdateTimeRemainingDisplay();

    idTema = PlayerPrefs.GetInt("idTema");

    questoes = perguntas.Length;
    // idPergunta is 0 here, so perguntas must hold at least one entry or this line throws.
    pergunta.text = perguntas[idPergunta];
    resposta1.text = alternativa1[idPergunta];
    resposta2.text = alternativa2[idPergunta];
  }

  public void resposta(int buttao)
  {
    if (buttao == 1)
    {
      if (buttonOne.text == corretas[idPergunta])
      {
        playerScore += pointsAddedForCorrectAnswer;
        correct.text = "Correct! + 10 Points";
      }
      else
      {
        correct.text = "Wrong!";
       
      }
       proximaPergunta();
    }
     else if (buttao == 2)
      {
        // Matching uses buttonTwo's displayed text rather than resposta2, so both must show the
        // same string for a correct answer to count.
        if (buttonTwo.text == corretas[idPergunta])
        {
          playerScore += pointsAddedForCorrectAnswer;
          correct.text = "Correct! + 10 Points";
        }
        else
        {
          correct.text = "Wrong!";
         
        }
        proximaPergunta();
    }
}
  
  void proximaPergunta()
  {
    idPergunta++;
    // questoes is a float holding the array length; with 4 questions, indices 1 to 3 load, and 4
    // loads FinalING.
    if (idPergunta <= questoes - 1)
    {
      pergunta.text = perguntas[idPergunta];
      resposta1.text = alternativa1[idPergunta];
      resposta2.text = alternativa2[idPergunta];

      scoreDisplayText.text = "Score: " + playerScore;
      Score.score = playerScore;
    }
    else
    {
      Score.score = playerScore;
      SceneManager.LoadScene("FinalING");
    }
  }
  public void UpdateTimeRemainingDisplay()
  {
    timeRemainingDisplayText.text = "Time: " + Mathf.Round(timeRemaining);
  }
  void Update()
  {

    if (pergunta)
    {
      // Time.deltaTime is subtracted each frame, so timeRemaining falls in real seconds from
      // timeLimitInSeconds.
      timeRemaining -= Time.deltaTime;
      UpdateTimeRemainingDisplay();


      // On time-out, this game's score goes to the results too.
      if (timeRemaining <= 0)
      {
        Score.score = playerScore;
        SceneManager.LoadScene("FinalING");
      }


    }

  }

}
