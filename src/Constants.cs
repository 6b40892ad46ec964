/*
 * Holds the car shop scene name with a check against the loaded level, and passes through the
 * bundle identifier kept by Application.
 */
using UnityEngine;

public static class Constants
{
  public static class Scenes
  {
    public const string CarShop = "CarShop";

    public static bool IsInCarShop()
    {
      return Application.loadedLevelName == CarShop;
    }
  }
}

public static class BundleUtilities
{
  public static string BundleIdentifier
  {
    get
    {
      return Application.bundleIdentifier;
    }
  }
}
