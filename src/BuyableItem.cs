using System.Collections.Generic;

/// <summary>
/// Anything sold in the garage. itemBonus is a multiplier, so 1 adds no bonus.
/// </summary>
[System.Serializable]
public abstract class BuyableItem
{
	public string id;
	public BuyableItemType itemType;
	public float itemBonus = 1f;
	public int price;

	public abstract bool CanBeUsed(string carId);

	public abstract void MarkAsBought();

	public abstract List<ItemProperty> GetProperties();
}
