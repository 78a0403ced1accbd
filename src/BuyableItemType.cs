/// <summary>
/// Each value is also the index of the car slot that holds an item of that type, so it stays
/// under 10.
/// </summary>
public enum BuyableItemType
{
	Car,
	Color,
	Disk,
	Vynil,
	Upgrade
}
