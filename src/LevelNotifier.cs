/*
 * Adds 2000 gold on every level change, then either opens the level-up window at once when in the
 * car shop or raises the static showLevel flag instead.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

using LaikaBoss;

public class LevelNotifier : MonoBehaviour
{
  private Race race;

  // Use this for initialization
  void Start()
  {
    LevelManager.Instance.LevelChangedEvent += HandleLevelChangedEvent;
  }

  public static bool showLevel = false;

  void HandleLevelChangedEvent(int level)
  {
    DataModel.PlayerInfo.Gold += 2000;

    if(Constants.Scenes.IsInCarShop())
    {
        LaikaBoss.Windows.Show(WindowType.LevelUpWindow);

    }
    else
    {
      showLevel = true;
    }
  }

  void OnDestroy()
  {
    // Pairs with the subscription in Start so the level manager stops calling a destroyed
    // component.
    LevelManager.Instance.LevelChangedEvent -= HandleLevelChangedEvent;
  }
}
