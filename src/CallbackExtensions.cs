/*
 * Lets callers fire an optional Action or Action<T> without a null check, since a null callback
 * does nothing.
 */
using System;

public static class CallbackExtensions
{
  public static void CallCallback(this Action callback)
  {
    if (callback != null)
    {
      callback();
    }
  }

  public static void CallCallback<T>(this Action<T> callback, T argument)
  {
    if (callback != null)
    {
      callback(argument);
    }
  }
}
