using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

using LaikaBoss;

public class LevelNotifier : MonoBehaviour
{
  private Race race;

  // Use this for initialization
  void Start()
  {
    LevelManager.Instance.LevelChangedEvent += HandlelevelChangedEvent;
  }

  public static bool showLevel = false;

  /// <summary>
  /// Each level change pays 2000 gold; the popup opens now only in the car shop, otherwise
  /// showLevel marks it pending.
  /// </summary>
  void HandlelevelChangedEvent(int obj)
  {
    var dm = DataModel.PlayerInfo;
    dm.Gold += 2000;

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
    LevelManager.Instance.LevelChangedEvent -= HandlelevelChangedEvent;
  }
}
