/*
 * Checks the window-driven menu scripts in the windows LoadWindows builds: character greetings,
 * loading and dialog windows, the Escape key, the button windows on OkWindow and the rate prompt.
 * Each check reads the top of the open list through Last.
 */
using LaikaBoss;
using UnityEngine;
using Xunit;

public class CharacterWindowManagerTests : SceneTest
{
  [Fact]
  public void GreetsOnceThenAfterFiveRaces()
  {
    Start<CharacterWindowManager>();
    Assert.Equal(WindowType.HelloLucyWindow, Last);

    // A rebuilt window set and a second start show nothing, so the greeting comes only once.
    Program.LoadWindows().gameObject.SendMessage("Awake");
    Start<CharacterWindowManager>();
    Assert.Null(Last);

    for (int i = 0; i < 5; i++)
    {
      DataModel.RaceManager.StartRace();
    }
    // Five races bring SecondLucyWindow on the next start and reset the stored race counter to 0.
    Start<CharacterWindowManager>();
    Assert.Equal(WindowType.SecondLucyWindow, Last);
    Assert.Equal(0, PlayerPrefs.GetInt("shouldShowCharacterRaces", -1));
  }
}

public class GUIWaiterTests : SceneTest
{
  [Fact]
  public void LoadingGivesWayToDialog()
  {
    var waiter = Start<GUIWaiter>();
    waiter.ShowLoading();
    Assert.Equal(WindowType.WaitWindow, Last);

    // The dialog goes on top of the loading window, and closing it leaves no window open.
    waiter.ShowDialog();
    Assert.Equal(WindowType.OkWindow, Last);
    waiter.CloseDialog();
    Assert.Null(Last);
  }
}

public class MainMenuBackButtonTests : SceneTest
{
  [Fact]
  public void EscapeHidesLastWindowOrAsksToExit()
  {
    var button = Start<MainMenuBackButton>();
    Windows.Show(WindowType.RateUs);
    var hello = Windows.Show(WindowType.HelloLucyWindow);
    Input.keyUp = KeyCode.Escape;

    button.gameObject.SendMessage("Update");
    Assert.False(hello.gameObject.activeSelf);
    Assert.Equal(WindowType.RateUs, Last);

    // The second Escape hides RateUs, and the third, with nothing open, opens ExitWindow.
    button.gameObject.SendMessage("Update");
    button.gameObject.SendMessage("Update");
    Input.keyUp = KeyCode.None;
    Assert.Equal(WindowType.ExitWindow, Last);
  }
}

public class ButtonWindowTests : SceneTest
{
  [Fact]
  public void OneButtonWindowShowsAndRunsItsAction()
  {
    var texture = new Texture();
    // Both button components sit on the OkWindow object, and OK is the expected default button
    // text.
    var one = OneButtonWindow.Show("Caption", "Text", texture).GetComponent<OneButtonWindow>();
    Assert.Equal(new[] { "Caption", "Text", "OK" }, new[] { one.caption.text, one.text.text, one.okButton.text });
    Assert.Same(texture, one.avaTexture.mainTexture);
    one.OkButtonClicked();

    bool ok = false;
    // The same window object is reused, so one runs the second Show's action.
    OneButtonWindow.Show("Caption", "Text", "Go", () => ok = true);
    one.OkButtonClicked();
    Assert.True(ok);
  }

  [Fact]
  public void TwoButtonWindowShowsAndRunsItsActions()
  {
    var texture = new Texture();
    int ok = 0, cancel = 0;
    var two = TwoButtonWindow.Show("Caption", "Text", () => ok++, texture).GetComponent<TwoButtonWindow>();
    Assert.Equal(new[] { "Caption", "Text", "OK", "Cancel" }, new[] { two.caption.text, two.text.text, two.okButton.text, two.cancelButton.text });
    Assert.Same(texture, two.avaTexture.mainTexture);
    two.OkButtonClicked();
    two.CancelButtonClicked();

    // A null OK action is skipped and only cancel counts, so both totals end at one.
    TwoButtonWindow.Show("Caption", "Text", "Yes", "No", null, () => cancel++);
    two.OkButtonClicked();
    two.CancelButtonClicked();
    Assert.Equal((1, 1), (ok, cancel));
  }
}

public class RateMeControllerTests : SceneTest
{
  [Fact]
  public void OpeningTheStoreEndsThePrompt()
  {
    Application.bundleIdentifier = "com.test.racing";
    var rateMe = Start<RateMeController>();
    rateMe.TryToShowRate();
    Assert.Equal(WindowType.RateUs, Last);

    rateMe.OpenURL();
    Assert.Equal("OpenURL market://details?id=com.test.racing", output.ToString().Trim());
    Windows.GetLastWindow().Hide();
    // Once the store link has opened, the prompt no longer shows.
    rateMe.TryToShowRate();
    Assert.Null(Last);
  }
}
