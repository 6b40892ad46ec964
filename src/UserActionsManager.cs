/*
 * Holds the saved list of actions behind a static instance set in Awake. It forwards each category
 * event to every matching action and marks the save data changed when an action's status changes.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine;

public class UserActionsManager : SaveableMonobehaviour
{
  public List<UserAction> userActions = new List<UserAction>();

  void Awake()
  {
    Instance = this;
  } 

  public void RegisterEvent(UserActionCategory category, float count)
  {
    foreach(var item in userActions)
    {
      // Only a status change marks the data changed; progress-only updates do not.
      if(UpdateProgress(item, category, count))
      {
        MarkAsChanged();
      }
    }
  }

  public int GetActionIndex(UserAction action)
  {
    for(int i = 0; i < userActions.Count; i++)
    {
      if(userActions[i] == action)
      {
        return i;
      }
    }

    return -1;
  }

  public static bool UpdateProgress(UserAction userAction, UserActionCategory category, float count)
  {
    if(userAction.category != category)
    {
      return false;      
    }

    var oldStatus = userAction.Status;
    userAction.UpdateProgress(count);

    // True only when this call moved the action from NotDone to Done. A wrong category, or an
    // action already Done or Taken, gives false.
    return oldStatus != userAction.Status;
  }

  public void Reset()
  {
    foreach(var action in userActions)
    {
      action.Reset();
    }
  }

  public static UserActionsManager Instance {get; private set;}
}
