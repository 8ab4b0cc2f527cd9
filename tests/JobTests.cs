/*
 * Tests drive the quiz scripts directly. They call Start and Update through SendMessage and set
 * Input and Time the way a frame would. Scene loads and quits are observed through the
 * SceneManager and Application events. The constructor subscribes handlers that record into loaded
 * and quit, and Dispose removes them, so each test starts with loaded null and quit false.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that no two tests share the stand-in's static state at once.
public class JobTests : IDisposable
{
  string loaded;
  bool quit;
  /// <summary>
  /// Stored so Dispose can unsubscribe these exact delegates; removing a fresh lambda would not
  /// match, and the handler would stay on the static event for later tests.
  /// </summary>
  readonly Action<string> onLoad;
  readonly Action onQuit;

  public JobTests()
  {
    SceneManager.sceneLoadRequested += onLoad = name => loaded = name;
    Application.quitting += onQuit = () => quit = true;
  }

  public void Dispose()
  {
    SceneManager.sceneLoadRequested -= onLoad;
    Application.quitting -= onQuit;
  }

  [Fact]
  public void LanguageChoiceLoadsThatLanguagesMenu()
  {
    var dropdown = new Dropdown();
    dropdown.options.Add("Idioma");
    var idioma = new DropdownExample { myDropdown = dropdown };
    idioma.SendMessage("Start");
    Assert.Equal(new[] { "Idioma", "Português", "English" }, dropdown.options);
    // Index 0 is the heading option, so choosing it must not request a load.
    idioma.DropdownIndexChanged(0);
    Assert.Null(loaded);
    idioma.DropdownIndexChanged(1);
    Assert.Equal("Menu", loaded);
    idioma.DropdownIndexChanged(2);
    Assert.Equal("MenuIng", loaded);
  }

  [Fact]
  public void SceneButtonLoadsNamedScene()
  {
    new ComandosBasicos().carregaCena("Final");
    Assert.Equal("Final", loaded);
  }

  [Fact]
  public void WebButtonOpensItsUrl()
  {
    var output = new StringWriter();
    // Captures console output, since OpenURL only prints the address it is given.
    Console.SetOut(output);
    new Link { URL = "https://example.com/quiz" }.urlLinkOrWeb();
    Assert.Contains("https://example.com/quiz", output.ToString());
  }

  [Fact]
  public void ExitQuitsOnEscapeOrButton()
  {
    var exit = new Exit();
    exit.SendMessage("Update");
    Assert.False(quit);
    Input.keyDown = KeyCode.Escape;
    exit.SendMessage("Update");
    // Resets the static key so later tests do not see Escape still held.
    Input.keyDown = KeyCode.None;
    Assert.True(quit);
    // Clears the flag so the button path is checked on its own.
    quit = false;
    exit.doExitGame();
    Assert.True(quit);
  }

  // A quiz as its scene joins it: each button's label is the Text that shows its alternative.
  static dynamic Quiz(bool english)
  {
    dynamic quiz = english ? new ResponderING() : new Responder();
    quiz.pergunta = new Text();
    quiz.resposta1 = quiz.buttonOne = new Text();
    quiz.resposta2 = quiz.buttonTwo = new Text();
    quiz.correct = new Text();
    quiz.scoreDisplayText = new Text();
    quiz.timeRemainingDisplayText = new Text();
    quiz.perguntas = new[] { "2 + 2?", "3 + 3?" };
    quiz.alternativa1 = new[] { "4", "5" };
    quiz.alternativa2 = new[] { "3", "6" };
    quiz.corretas = new[] { "4", "6" };
    quiz.timeLimitInSeconds = 30;
    quiz.pointsAddedForCorrectAnswer = 10;
    ((MonoBehaviour)quiz).SendMessage("Start");
    return quiz;
  }

  [Theory]
  [InlineData(false, "Tempo: 30", "Resposta correta! + 10 Pontos", "Resposta errada!", "Pontos: 10", "Final")]
  [InlineData(true, "Time: 30", "Correct! + 10 Points", "Wrong!", "Score: 10", "FinalING")]
  public void QuizJudgesEachAnswerAndEndsInResults(bool english, string time, string right, string wrong, string score, string final)
  {
    var quiz = Quiz(english);
    Assert.Equal(("2 + 2?", "4", "3", time), ((string)quiz.pergunta.text, (string)quiz.resposta1.text, (string)quiz.resposta2.text, (string)quiz.timeRemainingDisplayText.text));
    // 3 matches neither button, so the question must stay the same.
    quiz.resposta(3);
    Assert.Equal("2 + 2?", (string)quiz.pergunta.text);
    quiz.resposta(1);
    Assert.Equal((right, score, "3 + 3?"), ((string)quiz.correct.text, (string)quiz.scoreDisplayText.text, (string)quiz.pergunta.text));
    Assert.Null(loaded);
    quiz.resposta(1);
    // The second answer 1 picks "5" while "6" is correct. This ends the two-question quiz, and
    // Score.score keeps the 10 earned on the first question.
    Assert.Equal((wrong, final, 10), ((string)quiz.correct.text, loaded, Score.score));
  }

  [Theory]
  [InlineData(false, "Tempo: 10", "Final")]
  [InlineData(true, "Time: 10", "FinalING")]
  public void QuizTimeOutEndsInResultsWithThisGamesScore(bool english, string time, string final)
  {
    // Presets a leftover score to check that a timed-out game reports its own 0 rather than
    // carrying the 10 over.
    Score.score = 10;
    var quiz = Quiz(english);
    // With 20 seconds per frame, the first Update leaves 30 − 20 = 10 shown, and the second goes
    // past the limit and ends the quiz.
    Time.deltaTime = 20;
    ((MonoBehaviour)quiz).SendMessage("Update");
    Assert.Equal(time, (string)quiz.timeRemainingDisplayText.text);
    Assert.Null(loaded);
    ((MonoBehaviour)quiz).SendMessage("Update");
    Assert.Equal((final, 0), (loaded, Score.score));
  }

  [Fact]
  public void ResultsShowTheScore()
  {
    // Score.score is static, so setting it before Start is how the results scene receives the
    // total.
    Score.score = 30;
    var results = new Score { scoreText = new Text() };
    results.SendMessage("Start");
    Assert.Equal("Score: 30", results.scoreText.text);
  }
}
