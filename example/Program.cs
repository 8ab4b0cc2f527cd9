// Example host: plays the Unity engine's part for the scripts in src/. It builds each scene with the
// values the editor would set, calls Start and Update, and turns a typed number into a click.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Runs a console loop that builds the requested scene, prints its texts and numbered buttons, then
// turns typed input into a button click, an Escape frame or a series of timed frames. Scene loads
// and quitting come through events whose handlers only set next and quit. A load requested during
// a click therefore takes effect at the top of the next loop pass, after the click has returned.
// Build clears the three lists each time, so they hold only the current scene's objects.
string next = "Idioma";
bool quit = false;
SceneManager.sceneLoadRequested += name => next = name;
Application.quitting += () => quit = true;
var behaviours = new List<MonoBehaviour>();
var texts = new List<(string name, Text text)>();
var buttons = new List<(string label, Action click)>();

T Add<T>(T behaviour) where T : MonoBehaviour { behaviours.Add(behaviour); return behaviour; }
Text Label(string name) { var t = new Text(); texts.Add((name, t)); return t; }

void Build(string scene)
{
  behaviours.Clear(); texts.Clear(); buttons.Clear();
  // Scene names ending in ING, in any case, select English: "MenuIng" upper-cases to "MENUING" and
  // matches, while "Menu" does not.
  bool en = scene.ToUpperInvariant().EndsWith("ING");
  DropdownExample idioma = null;
  // Every scene gets a ComandosBasicos; the menu and results buttons call its carregaCena to
  // request their next scene.
  var comandos = Add(new ComandosBasicos());
  switch (scene)
  {
    case "Idioma":
      idioma = Add(new DropdownExample { myDropdown = new Dropdown() });
      idioma.myDropdown.options.Add("Idioma / Language");
      break;
    case "Menu": case "MenuIng":
      var link = Add(new Link { URL = "https://example.com/quiz" });
      var exit = Add(new Exit());
      buttons.Add((en ? "Play" : "Jogar", () => comandos.carregaCena(en ? "QuizING" : "Quiz")));
      buttons.Add(("Web", link.urlLinkOrWeb));
      buttons.Add((en ? "Exit" : "Sair", exit.doExitGame));
      break;
    case "Quiz": case "QuizING":
      // dynamic binds member access at run time, so this one block fills the same-named fields on
      // either quiz class.
      dynamic quiz = Add<MonoBehaviour>(en ? new ResponderING() : new Responder());
      quiz.pergunta = Label("pergunta");
      // Each answer button's label is the same Text that shows its alternative, wired as the
      // tests' Quiz helper wires it.
      quiz.resposta1 = quiz.buttonOne = Label("resposta1");
      quiz.resposta2 = quiz.buttonTwo = Label("resposta2");
      quiz.correct = Label("correct");
      quiz.scoreDisplayText = Label("score");
      quiz.timeRemainingDisplayText = Label("time");
      quiz.perguntas = en ? new[] { "2 + 2?", "Capital of France?", "Colour of the sky?" }
                          : new[] { "2 + 2?", "Capital de Portugal?", "Cor do céu?" };
      quiz.alternativa1 = en ? new[] { "4", "Lyon", "Blue" } : new[] { "4", "Porto", "Azul" };
      quiz.alternativa2 = en ? new[] { "5", "Paris", "Green" } : new[] { "5", "Lisboa", "Verde" };
      quiz.corretas = en ? new[] { "4", "Paris", "Blue" } : new[] { "4", "Lisboa", "Azul" };
      quiz.timeLimitInSeconds = 30;
      quiz.pointsAddedForCorrectAnswer = 10;
      buttons.Add(("resposta1", () => quiz.resposta(1)));
      buttons.Add(("resposta2", () => quiz.resposta(2)));
      break;
    case "Final": case "FinalING":
      Add(new Score { scoreText = Label("scoreText") });
      buttons.Add(("Menu", () => comandos.carregaCena(en ? "MenuIng" : "Menu")));
      break;
  }
  // Start runs only after every field above is set. The dropdown buttons are listed afterwards
  // because, as the tests show, Start appends the language entries.
  foreach (var b in behaviours) b.SendMessage("Start");
  for (int i = 0; idioma != null && i < idioma.myDropdown.options.Count; i++)
  {
    // Copies i so each lambda captures its own index rather than the loop variable's final value.
    int index = i;
    buttons.Add((idioma.myDropdown.options[i], () => idioma.DropdownIndexChanged(index)));
  }
}

void Frame(KeyCode key, float seconds)
{
  Input.keyDown = key;
  Time.deltaTime = seconds;
  foreach (var b in behaviours) b.SendMessage("Update");
  // Clears the key so a later frame does not see Escape pressed again.
  Input.keyDown = KeyCode.None;
}

while (!quit)
{
  // Loops because a Start call made by Build may itself request another load.
  while (next != null)
  {
    Console.WriteLine("== scene " + next);
    string scene = next;
    next = null;
    Build(scene);
  }
  foreach (var (name, text) in texts) Console.WriteLine(name + ": " + text.text);
  for (int i = 0; i < buttons.Count; i++) Console.WriteLine("[" + (i + 1) + "] " + buttons[i].label);
  string line = Console.ReadLine()?.Trim();
  // End of input leaves the loop without raising quitting.
  if (line == null) break;
  var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
  // Buttons are numbered from 1, as printed. An out-of-range number such as 0 falls through to the
  // usage line.
  if (int.TryParse(line, out int n) && n >= 1 && n <= buttons.Count) buttons[n - 1].click();
  else if (line == "esc") Frame(KeyCode.Escape, 1 / 60f);
  else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
    for (float t = 0; t < seconds && next == null && !quit; t += 0.25f) Frame(KeyCode.None, 0.25f);
  else Console.WriteLine("type a button's number, esc, or wait N (seconds)");
}
// Also reached when input ends, so the message prints only if quitting was raised.
if (quit) Console.WriteLine("Application.Quit");
