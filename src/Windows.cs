using System.Collections.Generic;
using UnityEngine;

namespace LaikaBoss
{
  public enum WindowType
  {
    HelloLucyWindow, SecondLucyWindow, RateUs, WaitWindow, OkWindow, ExitWindow, NotEnoughMoney, BoosterWindows, LevelUpWindow
  }

  /// <summary>
  /// The scene's window root: opens its windows by type and keeps the open ones in order.
  /// </summary>
  public class Windows : MonoBehaviour
  {
    public List<Window> windows = new List<Window>();

    static Windows current;
    internal static readonly List<Window> open = new List<Window>();

    void Awake()
    {
      current = this;
      open.Clear();
    }

    public static Window Show(WindowType type)
    {
      var window = current.windows.Find(w => w.type == type);
      window.gameObject.SetActive(true);
      open.Remove(window);
      open.Add(window);
      return window;
    }

    public static Window GetLastWindow()
    {
      return open.Count > 0 ? open[open.Count - 1] : null;
    }
  }
}
