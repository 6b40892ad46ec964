// Stand-in for the NGUI user interface library: the label, the texture and the localization lookup.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UILabel : MonoBehaviour
{
  public string text;
}

public class UITexture : MonoBehaviour
{
  public Texture mainTexture;
}

public static class Localization
{
  // "key = value" lines of Localization.txt beside the game's assembly.
  public static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

  static Localization()
  {
    var file = Path.Combine(Path.GetDirectoryName(typeof(Localization).Assembly.Location), "Localization.txt");
    foreach (var line in File.ReadAllLines(file))
    {
      var parts = line.Split('=', 2);
      if (parts.Length == 2)
      {
        texts[parts[0].Trim()] = parts[1].Trim();
      }
    }
  }

  public static string Get(string key)
  {
    return texts.TryGetValue(key, out var text) ? text : key;
  }
}
