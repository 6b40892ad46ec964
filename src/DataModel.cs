/// <summary>
/// Static game state shared by every script: one player record and one race manager. IsEnoughGold
/// compares with &gt;=, so 60 gold covers a price of 60.
/// </summary>
public static class DataModel
{
  public static PlayerInfo PlayerInfo = new PlayerInfo();
  public static RaceManager RaceManager = new RaceManager();
}

public class PlayerInfo : SerializableClass
{
  public int Gold;
  public bool IsCheater;
  public bool PaidOnce;
  public RaceCombos raceCombos = new RaceCombos();

  public bool IsEnoughGold(int gold)
  {
    return Gold >= gold;
  }
}

public enum PurchaseResult
{
  Success, WrongType, NotEnoughGold
}
