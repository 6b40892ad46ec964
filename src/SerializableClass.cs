using System;
using System.Collections.Generic;
using System.Reflection;

public class SerializableClass
{
  /// <summary>
  /// Sets each field, public or private, whose name is a key, converting the value to the field's type.
  /// </summary>
  public void Load(Dictionary<string, object> data)
  {
    foreach (var entry in data)
    {
      var field = GetType().GetField(entry.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      if (field != null)
      {
        field.SetValue(this, Convert.ChangeType(entry.Value, field.FieldType));
      }
    }
  }
}
