/*
 * Runs a timed two-choice quiz with Portuguese messages. Start shows the first question, resposta
 * scores the chosen button and advances, and Update counts the timer down. perguntas,
 * alternativa1, alternativa2 and corretas are parallel arrays indexed by idPergunta, so they need
 * matching lengths. Before the Final scene loads, the score is copied to the static Score.score.
 * That happens after the last question or when time runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Responder : MonoBehaviour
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
    // idPergunta starts at 0, so an empty perguntas array throws here.
    pergunta.text = perguntas[idPergunta];
    resposta1.text = alternativa1[idPergunta];
    resposta2.text = alternativa2[idPergunta];
  }

  public void resposta(int buttao)
  {
    if (buttao == 1)
    {
      // An answer counts as correct only when buttonOne's displayed text equals the entry in
      // corretas exactly.
      if (buttonOne.text == corretas[idPergunta])
      {
        playerScore += pointsAddedForCorrectAnswer;
        correct.text = "Resposta correta! + 10 Pontos";
      }
      else
      {
        correct.text = "Resposta errada!";
       
      }
       proximaPergunta();
    }
     else if (buttao == 2)
      {
        if (buttonTwo.text == corretas[idPergunta])
        {
          playerScore += pointsAddedForCorrectAnswer;
          correct.text = "Resposta correta! + 10 Pontos!";
        }
        else
        {
          correct.text = "Resposta errada!";
         
        }
        proximaPergunta();
    }
}
  
  void proximaPergunta()
  {
    idPergunta++;
    // With 3 questions, idPergunta 1 and 2 show the next question, and 3 ends the quiz.
    if (idPergunta <= questoes - 1)
    {
      pergunta.text = perguntas[idPergunta];
      resposta1.text = alternativa1[idPergunta];
      resposta2.text = alternativa2[idPergunta];

      scoreDisplayText.text = "Pontos: " + playerScore;
      Score.score = playerScore;
    }
    else
    {
      Score.score = playerScore;
      SceneManager.LoadScene("Final");
    }
  }
  public void UpdateTimeRemainingDisplay()
  {
    timeRemainingDisplayText.text = "Tempo: " + Mathf.Round(timeRemaining);
  }
  void Update()
  {

    // Unity's object test is false when pergunta is unassigned or destroyed, so the timer only
    // runs while the question text exists.
    if (pergunta)
    {
      timeRemaining -= Time.deltaTime;
      UpdateTimeRemainingDisplay();


      // On time-out, this game's score goes to the results too.
      if (timeRemaining <= 0)
      {
        Score.score = playerScore;
        SceneManager.LoadScene("Final");
      }


    }

  }

}
