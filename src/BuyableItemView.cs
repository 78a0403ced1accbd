/*
 * A shop view: its item, that item's id, and previewing it on a car.
 */
using UnityEngine;

public abstract class BuyableItemView : MonoBehaviour
{
	public abstract BuyableItem BuyableItem { get; }

	public string Id
	{
		get
		{
			return BuyableItem.id;
		}
	}

	public abstract void Preview(CarResources car, bool force = false);
}
