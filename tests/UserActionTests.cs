/*
 * Checks that RegisterEvent moves only the actions of the event's category, by sum or by best
 * count, and that Reset clears them.
 */
using Xunit;

public class UserActionTests : SceneTest
{
  [Fact]
  public void RegisterEventMovesActionsOfItsCategoryUntilDone()
  {
    Localization.texts["winRaces"] = "Win {0} races ({1})";
    var races = new UserAction { id = "winRaces", category = UserActionCategory.Race, requirement = 2.5f };
    var best = new UserAction { type = UserActionCheckerType.Best, category = UserActionCategory.Gold, requirement = 10 };
    var manager = Start<UserActionsManager>();
    manager.userActions.AddRange(new[] { races, best });

    // 2 of 2.5 is not done, so nothing is marked changed, and the Gold action stays at 0.
    manager.RegisterEvent(UserActionCategory.Race, 2);
    Assert.Equal((2f, 0f), (races.Progress, best.Progress));
    Assert.False(manager.IsChanged);

    // 2 + 1.5 = 3.5 reaches 2.5, so the action turns Done and the manager marks itself changed.
    manager.RegisterEvent(UserActionCategory.Race, 1.5f);
    Assert.Equal(UserActionStatus.Done, races.Status);
    Assert.True(manager.IsChanged);
    manager.RegisterEvent(UserActionCategory.Race, 1);
    // Both strings are expected to show whole numbers, 3 and 2, the requirement filling {0} of the
    // localized format.
    Assert.Equal("3/2", races.ProgressString);
    Assert.Equal("Win 2 races (3)", races.Description);

    manager.RegisterEvent(UserActionCategory.Gold, 4);
    manager.RegisterEvent(UserActionCategory.Gold, 2);
    Assert.Equal(4f, best.Progress);

    manager.Reset();
    Assert.Equal((0f, UserActionStatus.NotDone), (races.Progress, races.Status));
  }
}
