// Stand-in for the Unity engine: only what the scripts and the example host call. Not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public class GameObject
  {
    public string name;
    public bool activeSelf { get; private set; } = true;
    readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
      this.name = name;
    }

    // Awake is not called here: the host sends it once the fields are set, as scene loading does.
    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T { gameObject = this };
      components.Add(component);
      return component;
    }

    public T GetComponent<T>() where T : Component
    {
      return (T)components.Find(c => c is T);
    }

    public void SetActive(bool value)
    {
      activeSelf = value;
    }

    public void SendMessage(string methodName)
    {
      foreach (var component in components.ToArray())
      {
        component.Call(methodName);
      }
    }
  }

  public class Component
  {
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>() where T : Component
    {
      return gameObject.GetComponent<T>();
    }

    internal void Call(string methodName)
    {
      var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
      method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
  }

  public class MonoBehaviour : Component
  {
    // The stand-in has no clock: the method runs at once.
    public void Invoke(string methodName, float time)
    {
      Call(methodName);
    }
  }

  public class Texture
  {
  }

  [AttributeUsage(AttributeTargets.Field)]
  public class SerializeField : Attribute
  {
  }

  public enum KeyCode
  {
    None, Escape
  }

  public enum SystemLanguage
  {
    English, Russian, Chinese, Portuguese
  }

  public static class Input
  {
    // The key released in this frame, set by the host.
    public static KeyCode keyUp;

    public static bool GetKeyUp(KeyCode key)
    {
      return key == keyUp;
    }
  }

  public static class Application
  {
    public static SystemLanguage systemLanguage = SystemLanguage.English;
    public static string bundleIdentifier;
    public static string loadedLevelName;

    public static void LoadLevel(string name)
    {
      loadedLevelName = name;
    }

    public static void OpenURL(string url)
    {
      Console.WriteLine("OpenURL " + url);
    }
  }

  public static class PlayerPrefs
  {
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue)
    {
      return ints.TryGetValue(key, out var value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
      ints[key] = value;
    }

    public static void DeleteAll()
    {
      ints.Clear();
    }
  }
}
