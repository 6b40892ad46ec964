/*
 * Holds a gold price and deducts it from the player's gold; BuyWithWindow also opens a window for
 * each failed result.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

[System.Serializable]
public class Price : SerializableClass
{
	public bool canBuyForGold;
	public int gold;
	
	public PurchaseResult Buy()
	{
		PlayerInfo playerInfo = DataModel.PlayerInfo;
		
		// The type check runs first, so a price not sold for gold reports WrongType even when gold
		// is short.
		if(canBuyForGold == false) return PurchaseResult.WrongType;
		
		if (playerInfo.IsEnoughGold(gold) == false) return PurchaseResult.NotEnoughGold;
		playerInfo.Gold -= gold;
		return PurchaseResult.Success;
	}
	
	public PurchaseResult BuyWithWindow()
	{
		PurchaseResult result = Buy();
		
		if(result == PurchaseResult.NotEnoughGold) LaikaBoss.Windows.Show(LaikaBoss.WindowType.NotEnoughMoney);
		if(result == PurchaseResult.WrongType) LaikaBoss.Windows.Show(LaikaBoss.WindowType.OkWindow);
		
		return result;
	}

	public bool CanBuy()
	{
		// CanBuy treats a price of zero or less as not buyable and does not look at canBuyForGold.
		if (gold <= 0) return false;
		if (DataModel.PlayerInfo.Gold < gold) return false; 
		return true;
	}

}
