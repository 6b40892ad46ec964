using System;
using System.IO;
using LaikaBoss;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test in a fresh main menu, built as the example host builds it, with what it prints kept.
/// </summary>
public abstract class SceneTest
{
  protected readonly StringWriter output = new StringWriter();

  protected SceneTest()
  {
    CharacterWindowManager.RaceCounts = 0;
    PlayerPrefs.DeleteAll();
    DataModel.PlayerInfo = new PlayerInfo();
    VideoManager.videoReady = false;
    Application.systemLanguage = SystemLanguage.English;
    Application.LoadLevel("MainMenu");
    Console.SetOut(output);
    Program.LoadWindows().gameObject.SendMessage("Awake");
  }

  protected static T Start<T>() where T : Component, new()
  {
    var component = Program.Add<T>();
    component.gameObject.SendMessage("Awake");
    component.gameObject.SendMessage("Start");
    return component;
  }

  protected static WindowType? Last
  {
    get
    {
      return Windows.GetLastWindow()?.type;
    }
  }
}
