/*
 * Progress rules for user actions: the factory gives BestChecker for Best and CountChecker for
 * anything else, UpdateProgress reports whether progress reached the requirement, and Reset zeroes
 * progress and sets NotDone silently.
 */
using System;

public enum UserActionCheckerType
{
  Count, Best
}

public enum UserActionCategory
{
  Race, Gold
}

public interface IUserActionChecker
{
  bool UpdateProgress(UserAction action, float count);
  void Reset(UserAction action);
}

/// <summary>
/// Adds each count to the progress.
/// </summary>
public class CountChecker : IUserActionChecker
{
  public virtual bool UpdateProgress(UserAction action, float count)
  {
    action.Progress += count;
    // The >= makes reaching the requirement exactly count as done, so 2 + 0.5 against 2.5 is done.
    return action.Progress >= action.requirement;
  }

  public void Reset(UserAction action)
  {
    action.Progress = 0;
    action.UpdateStatusSilent(UserActionStatus.NotDone);
  }
}

/// <summary>
/// Keeps the highest single count as the progress.
/// </summary>
public class BestChecker : CountChecker
{
  public override bool UpdateProgress(UserAction action, float count)
  {
    // A lower count never lowers progress: 4 then 2 leaves 4.
    action.Progress = Math.Max(action.Progress, count);
    return action.Progress >= action.requirement;
  }
}

public static class UserActionsCheckerFactory
{
  public static IUserActionChecker CheckerForType(UserActionCheckerType type)
  {
    return type == UserActionCheckerType.Best ? new BestChecker() : new CountChecker();
  }
}
