/*
 * RaceCombos copies itself shallowly with MemberwiseClone, StartRace only raises
 * CharacterWindowManager's race count, and Loading.LoadScene switches the level without touching
 * sceneName.
 */
using UnityEngine;

public class RaceCombos
{
  public RaceCombos Clone()
  {
    return (RaceCombos)MemberwiseClone();
  }
}

public class Race : MonoBehaviour
{
  public static RaceCombos raceCombos;
}

public class RaceManager
{
  public void StartRace()
  {
    CharacterWindowManager.RaceCounts++;
  }
}

public static class Loading
{
  public static string sceneName;

  public static void LoadScene(string scene)
  {
    Application.LoadLevel(scene);
  }
}
