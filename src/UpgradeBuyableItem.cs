/*
 * Buyable upgrade that, once bought, multiplies the player's race combo for one booster type and
 * records the upgrade in the inventory.
 */
using System.Collections.Generic;
using DataModel = Assets.Model.DataModel;
using UnityEngine;

[System.Serializable]
public class UpgradeBuyableItem : PartBuyableItem
{
	public BoosterType booster;
	public string localizationKey;
	/// <summary>
	/// Multiplier applied on purchase; the default of 2 doubles that booster's combo.
	/// </summary>
	public float bonus = 2f;

	protected UpgradeBuyableItem()
	{
		itemType = BuyableItemType.Upgrade;
	}

	public override void MarkAsBought()
	{
		var info = DataModel.PlayerInfo;
		info.raceCombos.Multiply(booster, bonus);
		// Marks the player info as changed after the combo update so the change is not lost.
		info.MarkAsChanged();

		DataModel.Inventory.AddUpgrade(id);

		GameAnalyticsEvents.Buy(this);

		if (BuyButton.Instance != null)
		{
			// Refreshes the buy button, when one exists, to show this upgrade's bought state.
			BuyButton.Instance.Init(this);
		}
	}
	

	public override List<ItemProperty> GetProperties()
	{
		return new List<ItemProperty>
		{
			new ItemProperty(localizationKey, bonus.PlusPercent()),
			new ItemProperty("AdsKey", "OffKey")
		};
	}
}
