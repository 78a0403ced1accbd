/*
 * Models a buyable car that holds one item id per equipment slot and works out its health, fuel
 * and total bonus from the items in those slots. Slots is indexed by the numeric value of
 * BuyableItemType and is padded to ten entries when first read. The derived stats are cached until
 * ResetStats clears them. Preview applies each equipped item's look to a car model.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class CarBuyableItem : BuyableItem, System.ICloneable
{	
	public List<string> buyableItemIds;
	public int priority;
	public int baseCarHealth = 100;
	/// <summary>
	/// A value of -1 marks a cached multiplier as not yet counted, and ResetStats sets it back to
	/// -1.
	/// </summary>
	private float healthBonus = -1f;
	private float fuelBonus = -1f;
	private float carBonus = -1f;	
	public int baseCarFuel = 100;
	public List<string> boughtItemsId;
	[SerializeField]
	private List<string> slots = new List<string>();

	public CarBuyableItem()
	{
		itemType = BuyableItemType.Car;
	}

	public bool CarContains(BuyableItem item)
	{
		// A car matches on its own id; any other item matches when the slot for its type holds its
		// id.
		return item.itemType == BuyableItemType.Car ? item.id == id : GetIdInSlot(item.itemType) == item.id;
	}

	public string GetIdInSlot(BuyableItemType type)
	{
		return Slots[(int)type];
	}

	public BuyableItem GetItemInSlot(BuyableItemType type)
	{
		string id = GetIdInSlot(type);

		return string.IsNullOrEmpty(id) ? null : GarageManager.Instance.GetItem(id).BuyableItem;
	}

	public float Health
	{
		get
		{
			if (healthBonus < 0f)
			{
				CountHealthBonus();
			}

			return healthBonus * baseCarHealth;
		}
	}

	private void CountHealthBonus()
	{
		var vynil = GetItemInSlot(BuyableItemType.Vynil);
		healthBonus = 1f;

		if (vynil != null)
		{
			var vynilBuyableItem = vynil as VynilBuyableItem;
			// Adds only the vinyl's excess over 1. For example, a vinyl healthBonus of 1.2 gives a
			// multiplier of 1.2, so Health is 120 on a base of 100.
			healthBonus += vynilBuyableItem.healthBonus - 1f;
		}
	}

	public void ResetStats()
	{
		fuelBonus = -1f;
		carBonus = -1f;
		healthBonus = -1f;
	}

	public float Fuel
	{
		get
		{
			if (fuelBonus < 0f)
			{
				CountFuel();
			}

			return fuelBonus * baseCarFuel;
		}
	}

	private void CountFuel()
	{
		var disk = GetItemInSlot(BuyableItemType.Disk);
		fuelBonus = 1f;

		if (disk != null)
		{
			var diskBuyableItem = disk as DiskBuyableItem;
			// Works the same way as health: a disk fuelBonus of 1.15 gives a Fuel of 115 on a base
			// of 100.
			fuelBonus += diskBuyableItem.fuelBonus - 1f;
		}
	}

	public float CarBonus
	{
		get
		{
			if (carBonus < 0f)
			{
				CountBonus();
			}

			return carBonus;
		}
	}

	private void CountBonus()
	{
		// Starts from the car's own bonus and adds each equipped item's excess over 1. For
		// example, a car at 1.1 with a 1.1 disk and a 1.05 color gives 1.25. Empty ids and ids
		// unknown to the garage are skipped.
		carBonus = itemBonus;

		foreach (var itemId in slots)
		{
			if (string.IsNullOrEmpty(itemId))
			{
				continue;
			}

			var garageItem = GarageManager.Instance.GetItem(itemId);
			
			if (garageItem == null)
			{
				continue;
			}

			carBonus += garageItem.BuyableItem.itemBonus - 1f;
		}
	}

	public List<string> Slots
	{
		get
		{
			// A shorter list from serialized data is padded with empty ids so indexing by any slot
			// type stays in range. The padded list replaces the field and the cached stats are
			// reset.
			if (slots.Count >= 10)
			{
				return slots;
			}

			var newList = slots.ToList();

			while (newList.Count < 10)
			{
				newList.Add(string.Empty);
			}

			slots = newList;
			ResetStats();

			return slots;
		}
	}

	public override bool CanBeUsed(string carId)
	{
		return true;
	}

	public override void MarkAsBought()
	{
		GameAnalyticsEvents.Buy(this);
	}

	public override List<ItemProperty> GetProperties()
	{
		return new List<ItemProperty>
		{
			new ItemProperty("FuelKey", baseCarFuel.ToString()),
			new ItemProperty("HealthKey", baseCarHealth.ToString()),
			new ItemProperty("BonusKey", itemBonus.PlusPercent())
		};
	}

	public object Clone()
	{
		// The lists are copied so that changing the clone's slots leaves this item untouched. The
		// List copy constructor throws if boughtItemsId or buyableItemIds is null.
		return new CarBuyableItem
		{
			id = id,
			itemBonus = itemBonus,
			baseCarFuel = baseCarFuel,
			baseCarHealth = baseCarHealth,
			boughtItemsId = new List<string>(boughtItemsId),
			buyableItemIds = new List<string>(buyableItemIds),
			itemType = itemType,
			price = price,
			slots = new List<string>(Slots)
		};
	}

	public void Preview(CarResources car)
	{
		for (int i = 0; i < Slots.Count; i++)
		{
			var slotId = Slots[i];

			if (string.IsNullOrEmpty(slotId))
			{
				continue;
			}

			var itemView = GarageManager.Instance.GetItem(slotId);
			
			if (itemView != null)
			{
				// Passes force as true so every equipped item is applied in slot order.
				itemView.Preview(car, true);
			}
		}
	}
}
