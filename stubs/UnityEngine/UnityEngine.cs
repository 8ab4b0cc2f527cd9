// Stand-in for the Unity engine, which these machines lack: not Unity, only the members that the
// scripts in src/ call, and the hooks through which a host (the example, the tests) plays the
// engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public class Object
  {
    // As in the engine, a reference tests true while it is set.
    public static implicit operator bool(Object o) => o != null;
  }

  public class MonoBehaviour : Object
  {
    // Calls the method of that name, public or not, as the engine calls Start and Update.
    public void SendMessage(string methodName) =>
      GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
  }

  public class HeaderAttribute : Attribute
  {
    public HeaderAttribute(string header) { }
  }

  public class SpaceAttribute : Attribute { }

  public enum KeyCode { None, Escape }

  public static class Input
  {
    // Set by the host: the key pressed in this frame.
    public static KeyCode keyDown;
    public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
  }

  public static class Time
  {
    // Set by the host: the seconds since the last frame.
    public static float deltaTime;
  }

  public static class Mathf
  {
    public static float Round(float f) => MathF.Round(f);
  }

  public static class PlayerPrefs
  {
    // Nothing here stores a key, so every key reads as never set: 0.
    public static int GetInt(string key) => 0;
  }

  public static class Application
  {
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
    // No browser here: the address is printed.
    public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
  }
}

namespace UnityEngine.UI
{
  public class Text : Object
  {
    public string text = "";
  }

  public class Dropdown : Object
  {
    public List<string> options = new List<string>();
    public void AddOptions(List<string> options) => this.options.AddRange(options);
  }
}

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    // The host loads the named scene once the current step's calls have returned.
    public static event Action<string> sceneLoadRequested;
    public static void LoadScene(string sceneName) => sceneLoadRequested?.Invoke(sceneName);
  }
}
