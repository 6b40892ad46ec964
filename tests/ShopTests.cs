/*
 * Checks the shop-side menu scripts in a fresh main menu: localized cross-offer text and its link,
 * level-up rewards, gold prices, the interstitial ad rhythm and the race start button. The
 * SceneTest base resets gold, preferences and the race count first.
 */
using System.Collections.Generic;
using System.Linq;
using LaikaBoss;
using UnityEngine;
using Xunit;

public class CrossOfferTests : SceneTest
{
  [Fact]
  public void DescriptionFollowsLanguageAndLinkOpens()
  {
    var data = new Dictionary<string, object> { { "description", "Race" }, { "description_ru", "Гонка" }, { "bundle", "market://details?id=other" } };
    Application.systemLanguage = SystemLanguage.Russian;
    // Russian system language picks the description_ru entry.
    Assert.Equal("Гонка", new CrossOffer(data).Description);

    // An empty localized entry falls back to the plain description.
    data["description_ru"] = "";
    var offer = new CrossOffer(data);
    Assert.Equal("Race", offer.Description);
    offer.OpenLink();
    Assert.Equal("OpenURL market://details?id=other", output.ToString().Trim());
  }
}

public class LevelNotifierTests : SceneTest
{
  [Fact]
  public void LevelUpPaysAndShowsInCarShopOnly()
  {
    Start<LevelManager>();
    Start<LevelNotifier>();
    // Cleared first so the next assertion shows the level change set it.
    LevelNotifier.showLevel = false;

    // Outside the car shop a level-up pays gold (0 to 2000) and only raises the flag, opening no
    // window.
    LevelManager.Instance.Level = 2;
    Assert.Equal(2000, DataModel.PlayerInfo.Gold);
    Assert.True(LevelNotifier.showLevel);
    Assert.Null(Last);

    // In the car shop the next level-up opens LevelUpWindow at once and leaves the flag false,
    // while gold goes from 2000 to 4000.
    Application.LoadLevel(Constants.Scenes.CarShop);
    LevelNotifier.showLevel = false;
    LevelManager.Instance.Level = 3;
    Assert.Equal(4000, DataModel.PlayerInfo.Gold);
    Assert.False(LevelNotifier.showLevel);
    Assert.Equal(WindowType.LevelUpWindow, Last);
  }
}

public class PriceTests : SceneTest
{
  [Fact]
  public void BuyTakesGoldOnlyWhenAllowedAndEnough()
  {
    DataModel.PlayerInfo.Gold = 100;
    var price = new Price { canBuyForGold = true, gold = 60 };
    Assert.True(price.CanBuy());
    Assert.Equal(PurchaseResult.Success, price.Buy());
    Assert.Equal(40, DataModel.PlayerInfo.Gold);

    // 100 - 60 left 40, below 60, so the windowed purchase fails and opens NotEnoughMoney.
    Assert.Equal(PurchaseResult.NotEnoughGold, price.BuyWithWindow());
    Assert.Equal(WindowType.NotEnoughMoney, Last);
    // Without canBuyForGold the result is WrongType and gold stays at 40.
    Assert.Equal(PurchaseResult.WrongType, new Price { gold = 10 }.Buy());
    Assert.Equal(40, DataModel.PlayerInfo.Gold);
    Assert.False(new Price { canBuyForGold = true }.CanBuy());
  }
}

public class ShowFullScreenAdsTests : SceneTest
{
  int Ads()
  {
    // Counts output lines that are exactly ShowInterstitial, then empties the buffer so each call
    // reports only its own ads.
    var count = output.ToString().Split('\n').Count(line => line == "ShowInterstitial");
    output.GetStringBuilder().Clear();
    return count;
  }

  [Fact]
  public void EveryFifthCallShowsAnAd()
  {
    // IndexOf(1) + 5 == LastIndexOf(1) requires the two ads of ten calls to fall exactly five
    // calls apart.
    var shown = Enumerable.Range(0, 10).Select(i => { ShowFullScreenAds.ShowAdsOnCount(); return Ads(); }).ToList();
    Assert.Equal(2, shown.Sum());
    Assert.Equal(shown.IndexOf(1) + 5, shown.LastIndexOf(1));

    // A player who paid once sees no ad in five calls.
    DataModel.PlayerInfo.PaidOnce = true;
    Enumerable.Range(0, 5).ToList().ForEach(i => ShowFullScreenAds.ShowAdsOnCount());
    Assert.Equal(0, Ads());

    // The cheater flag brings an ad on the very next call, even with PaidOnce still set.
    DataModel.PlayerInfo.IsCheater = true;
    ShowFullScreenAds.ShowAdsOnCount();
    Assert.Equal(1, Ads());
  }
}

public class StartRaceButtonTests : SceneTest
{
  [Fact]
  public void ClickCountsRaceAndLoadsOrOffersBooster()
  {
    var button = Start<StartRaceButton>();
    button.scene = "Race";
    // The first click stores one race in PlayerPrefs and loads the scene named in the field.
    button.gameObject.SendMessage("OnClick");
    Assert.Equal(1, PlayerPrefs.GetInt("shouldShowCharacterRaces", 0));
    Assert.Equal(("Race", "Race"), (Loading.sceneName, Application.loadedLevelName));
    // The race gets a copy of the player's combos, not the same object.
    Assert.NotSame(DataModel.PlayerInfo.raceCombos, Race.raceCombos);

    // With reload set, the click reloads the current level, Track, instead of the field's scene,
    // and the race count reaches 2.
    Application.LoadLevel("Track");
    button.reload = true;
    button.gameObject.SendMessage("OnClick");
    Assert.Equal("Track", Loading.sceneName);
    Assert.Equal(2, CharacterWindowManager.RaceCounts);

    // With a video ready in the main menu and no reload, the click opens BoosterWindows and
    // neither loads nor counts a race.
    VideoManager.videoReady = true;
    Application.LoadLevel("MainMenu");
    button.reload = false;
    button.gameObject.SendMessage("OnClick");
    Assert.Equal(WindowType.BoosterWindows, Last);
    Assert.Equal(("MainMenu", 2), (Application.loadedLevelName, CharacterWindowManager.RaceCounts));
  }
}
