/*
 * Base for car parts that decides which cars a part fits.
 */
using System.Linq;

public abstract class PartBuyableItem : BuyableItem
{
	public string[] carIds;
	public bool universal;

	protected PartBuyableItem()
	{}

	public override bool CanBeUsed(string carId)
	{
		// Universal parts fit every car without reading carIds; otherwise the car's id must be in
		// the list.
		return universal || carIds.Contains(carId);
	}
}
