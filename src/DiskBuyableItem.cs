/*
 * Buyable wheel disk part that carries the disk model and a fuel multiplier, which the car reads
 * when counting Fuel.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DiskBuyableItem : PartBuyableItem
{
	public Transform disk;
	/// <summary>
	/// A value of 1 leaves fuel unchanged; 1.15 adds 15 percent.
	/// </summary>
	public float fuelBonus = 1f;

	public DiskBuyableItem()
	{
		itemType = BuyableItemType.Disk;
	}

	public override void MarkAsBought()
	{
		GameAnalyticsEvents.Buy(this);
	}

	public override List<ItemProperty> GetProperties()
	{
		return new List<ItemProperty>
		{
			new ItemProperty("FuelKey", fuelBonus.PlusPercent()),
			new ItemProperty("BonusKey", itemBonus.PlusPercent())
		};
	}
}
