/*
 * Holds the player level as a singleton that Awake registers. Each set of Level raises
 * LevelChangedEvent with the new value, even when the value is unchanged.
 */
using System;
using UnityEngine;

public class LevelManager : MonoBehaviour
{
  public static LevelManager Instance { get; private set; }

  public event Action<int> LevelChangedEvent;

  int level;

  public int Level
  {
    get
    {
      return level;
    }
    set
    {
      level = value;
      LevelChangedEvent.CallCallback(value);
    }
  }

  void Awake()
  {
    Instance = this;
  }
}
