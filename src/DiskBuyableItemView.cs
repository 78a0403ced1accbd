/*
 * Shop view for a disk item. Its preview swaps the car's disk model for this item's transform.
 */
using UnityEngine;

public class DiskBuyableItemView : BuyableItemView
{
	[SerializeField]
	private DiskBuyableItem buyableItem;

	public override BuyableItem BuyableItem
	{
		get
		{
			return buyableItem;
		}
	}

	public override void Preview(CarResources car, bool force = false)
	{
		// The force flag is ignored.
		MaterialManager.ChangeDisk(car, buyableItem.disk);
	}
}
