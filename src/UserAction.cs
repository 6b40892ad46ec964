/*
 * Models one trackable task: its id doubles as a localization key, and it holds a target
 * requirement, float progress and a status. A checker built from type decides how counts change
 * progress and when the task is complete. UpdateProgress only moves a NotDone task to Done, which
 * raises StatusChangedEvent.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public enum UserActionStatus
{
  NotDone, Done, Taken
}

[Serializable]
public class UserAction : SerializableClass
{
  public event Action<UserAction> ProgressChangedEvent;
  public event Action<UserAction> StatusChangedEvent;

  protected IUserActionChecker actionChecker;

  public IUserActionChecker ActionChecker
  {
    get
    {
      if(actionChecker == null)
      {
        // Built on first access and cached for later calls.
        actionChecker = UserActionsCheckerFactory.CheckerForType(type);
      }
      return actionChecker;
    }
  }

  public string id;
  public UserActionCheckerType type;
  public UserActionCategory category;
  public float requirement;
  [SerializeField]
  private float progress;
  private UserActionStatus status;

  public virtual UserAction Clone()
  {
    // Progress and status are not copied, so the clone starts at zero progress and NotDone, and it
    // gets its own checker lazily.
    return new UserAction 
    {
      id = this.id, type = this.type, category = this.category,
      requirement = this.requirement
    };
  }

  public string Description
  {
    get
    {
      var text = Localization.Get(id);
      // Casts truncate, so requirement 10 and progress 3.7 fill {0} and {1} with 10 and 3.
      return String.Format(text, (int) requirement, (int) progress);
    }
  }

  public string DescriptionDesc
  {
    get
    {
      var text = Localization.Get(id + "Desc");
      return String.Format(text, (int) requirement, (int) progress);
    }
  }

  public string ProgressString
  {
    get
    {
      return ((int)Progress).ToString() + "/" + ((int)requirement).ToString();
    }
  }

  public float Progress
  {
    get
    {
      return progress;
    }
    set
    {
      progress = value;

      ProgressChangedEvent.CallCallback(this);
    }
  }

  public void Reset()
  {
    ActionChecker.Reset(this);
  }

  public UserActionStatus Status
  {
    get
    {
      return status;
    }
    private set
    {
      status = value;

      StatusChangedEvent.CallCallback(this);
    } 
  }

  public void UpdateStatusSilent(UserActionStatus status)
  {
    this.status = status;
  }

  public void UpdateProgress(float count)
  {
    if(Status != UserActionStatus.NotDone)
    {
      return;
    }

    var done = ActionChecker.UpdateProgress(this, count);

    if(done)
    {
      Status = UserActionStatus.Done;
    }
  }
}
