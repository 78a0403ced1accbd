/*
 * Buyable paint color that carries a full material for the car shop scene and a LOD material for
 * other scenes.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ColorBuyableItem : PartBuyableItem
{
	public Material mat;
	public Material lodMat;

	public ColorBuyableItem()
	{
		itemType = BuyableItemType.Color;
	}

	/// <summary>
	/// Chains to the parameterless constructor so that itemType is set before the material is
	/// stored.
	/// </summary>
	public ColorBuyableItem(Material material) : this()
	{
		mat = material;
	}

	public override void MarkAsBought()
	{
		GameAnalyticsEvents.Buy(this);
	}

	public Material MaterialForScene()
	{
		// In the car shop this returns mat; in any other scene it returns lodMat.
		return Constants.Scenes.IsInCarShop() ? mat : lodMat;
	}

	public override List<ItemProperty> GetProperties()
	{
		return new List<ItemProperty>
		{
			new ItemProperty("BonusKey", itemBonus.PlusPercent())
		};
	}
}
