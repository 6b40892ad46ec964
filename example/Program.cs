// The engine's part, and no more: builds each scene as its scene file would hold it, sends the
// engine's messages, and reads one event a line from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using LaikaBoss;
using UnityEngine;

public static class Program
{
  /// <summary>
  /// Every object made through Add, in creation order, and LoadWindows clears it. The labels made
  /// with new GameObject are not in it, so they get no messages.
  /// </summary>
  static readonly List<GameObject> scene = new List<GameObject>();

  static void Main()
  {
    Application.bundleIdentifier = "com.example.racing";
    Application.LoadLevel("MainMenu");
    // loaded names the level the current objects were built for, and a mismatch after an event
    // triggers a rebuild.
    var loaded = LoadScene();
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
      // On two-word lines the first word names an object (the first with that name) and the second
      // the message for it.
      var target = words.Length == 2 ? scene.Find(o => o.name == words[0]) : null;
      if (line.Trim() == "Escape")
      {
        // Escape lasts one frame: active objects get Update while the key reads as released, then
        // it is cleared.
        Input.keyUp = KeyCode.Escape;
        Send(scene.Where(o => o.activeSelf), "Update");
        Input.keyUp = KeyCode.None;
      }
      else if (words.Length == 2 && words[0] == "load")
      {
        Application.LoadLevel(words[1]);
        // Forgets the built level so that even reloading the same name rebuilds the scene.
        loaded = null;
      }
      else if (target != null)
      {
        target.SendMessage(words[1]);
      }
      else
      {
        Console.WriteLine("Nothing in the scene takes: " + line);
      }
      // A handler that called LoadLevel changes the level name, so the old objects get OnDestroy
      // and the new scene is built.
      if (Application.loadedLevelName != loaded)
      {
        Send(scene, "OnDestroy");
        loaded = LoadScene();
      }
      else
      {
        Print();
      }
    }
  }

  static string LoadScene()
  {
    LoadWindows();
    Add<LevelManager>();
    Add<UserActionsManager>();
    if (Application.loadedLevelName == "MainMenu")
    {
      Add<CharacterWindowManager>();
      Add<RateMeController>();
      Add<GUIWaiter>();
      Add<MainMenuBackButton>();
      Add<LevelNotifier>();
      Add<ShowFullScreenAds>();
      Add<StartRaceButton>().scene = "Race";
    }
    // Every object gets Awake before any gets Start, so Windows.Awake has set the current root
    // before a Start opens a window.
    Send(scene, "Awake");
    Send(scene, "Start");
    Print();
    return Application.loadedLevelName;
  }

  // Every scene's windows, as its scene file holds them: a root with one inactive window a type.
  public static Windows LoadWindows()
  {
    scene.Clear();
    var root = Add<Windows>();
    foreach (var type in Enum.GetValues<WindowType>())
    {
      var window = Add<Window>(type.ToString());
      window.type = type;
      window.gameObject.SetActive(false);
      root.windows.Add(window);
    }
    var okWindow = root.windows.Find(w => w.type == WindowType.OkWindow);
    var one = okWindow.gameObject.AddComponent<OneButtonWindow>();
    var two = okWindow.gameObject.AddComponent<TwoButtonWindow>();
    one.caption = two.caption = new GameObject("Caption").AddComponent<UILabel>();
    one.text = two.text = new GameObject("Text").AddComponent<UILabel>();
    one.okButton = two.okButton = new GameObject("OkButton").AddComponent<UILabel>();
    two.cancelButton = new GameObject("CancelButton").AddComponent<UILabel>();
    one.avaTexture = two.avaTexture = new GameObject("AvaTexture").AddComponent<UITexture>();
    return root;
  }

  /// <summary>
  /// The type name is the default object name that input lines address, and Awake is left to the
  /// caller.
  /// </summary>
  public static T Add<T>(string name = null) where T : Component, new()
  {
    var gameObject = new GameObject(name ?? typeof(T).Name);
    scene.Add(gameObject);
    return gameObject.AddComponent<T>();
  }

  static void Send(IEnumerable<GameObject> gameObjects, string message)
  {
    // Copied first, since a handler may add objects to the scene while messages go out.
    foreach (var gameObject in gameObjects.ToList())
    {
      gameObject.SendMessage(message);
    }
  }

  static void Print()
  {
    // Windows print in scene order, which follows WindowType rather than opening order.
    var open = scene.Where(o => o.activeSelf && o.GetComponent<Window>() != null).Select(o => o.name);
    Console.WriteLine($"{Application.loadedLevelName}: gold {DataModel.PlayerInfo.Gold}, open windows: {string.Join(", ", open)}");
  }
}
