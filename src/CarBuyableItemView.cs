/*
 * Shop view for a car item that previews the car in the garage and writes part ids into the car's
 * slot list or re-shows the part already fitted.
 */
using UnityEngine;
using Assets.Model;

public class CarBuyableItemView : BuyableItemView
{
	[SerializeField]
	private CarBuyableItem car;

	public override BuyableItem BuyableItem
	{
		get
		{
			return car;
		}
	}

	public CarBuyableItem CarBuyableItem
	{
		get
		{
			return car;
		}

		set
		{
			car = value;
		}
	}

	public override void Preview(CarResources carResource, bool force = false)
	{
		// Prefers the player's owned copy, which carries their fitted parts, over the template.
		// The parameters are not used.
		var carForPreview = DataModel.Inventory.GetCar(Id) ?? CarBuyableItem;		
		var carResources = AssetsLoader.LoadGarageCar(Id);

		GarageCarController.Instance.PreviewCar(this, carForPreview, carResources);
	}

	public void Apply(BuyableItem item)
	{
		var slots = car.Slots;
		// Slots returns the car's own list, so this write changes the car directly.
		slots[(int)item.itemType] = item.id;
	}

	public void Revert(BuyableItem item)
	{
		var slots = car.Slots;
		var slotIndex = (int)item.itemType;
		var currentId = slots[slotIndex];

		// Nothing to restore when the slot already holds this item; otherwise the fitted part's
		// look is previewed again.
		if (currentId == item.id)
		{
			return;
		}

		var view = GarageManager.Instance.GetItem(currentId);		
		
		if (view == null)
		{
			return;
		}
		
		view.Preview(GarageCarController.Instance.CarResources);
	}
}
