/*
 * Buyable vinyl decal that names a texture and carries a health multiplier, which the car reads
 * when counting Health.
 */
using System.Collections.Generic;

[System.Serializable]
public class VynilBuyableItem : PartBuyableItem 
{	
	public string textureName;
	/// <summary>
	/// A value of 1 leaves health unchanged; 1.2 adds 20 percent.
	/// </summary>
	public float healthBonus = 1f;

	public VynilBuyableItem()
	{
		itemType = BuyableItemType.Vynil;
	}

	public override void MarkAsBought()
	{
		GameAnalyticsEvents.Buy(this);
	}

	public override List<ItemProperty> GetProperties()
	{
		return new List<ItemProperty>
		{
			new ItemProperty("HealthKey", healthBonus.PlusPercent()),
			new ItemProperty("BonusKey", itemBonus.PlusPercent())
		};
	}
}
