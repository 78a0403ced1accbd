/*
 * Shop view for a color item. Its preview swaps the car's paint material, animated, using the
 * material that suits the current scene.
 */
using UnityEngine;

public class ColorBuyableItemView : BuyableItemView
{
	[SerializeField]
	private ColorBuyableItem buyableItem;

	public void SetBuyableItem(ColorBuyableItem item)
	{
		buyableItem = item;
	}

	public ColorBuyableItem ColorBuyableItem
	{
		get
		{
			return buyableItem;
		}
	}

	public override BuyableItem BuyableItem
	{
		get
		{
			return buyableItem;
		}
	}

	public override void Preview(CarResources car, bool force = false)
	{
		var material = buyableItem.MaterialForScene();
		// Force is passed through unchanged to the animated color change.
		MaterialManager.ChangeColorAnimating(car, material, force);
	}
}
