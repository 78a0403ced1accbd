/*
 * Shop view for a vinyl item. Its preview loads the named texture from Resources and applies it to
 * the car.
 */
using UnityEngine;

public class VynilBuyableItemView : BuyableItemView
{
	[SerializeField]
	private VynilBuyableItem buyableItem;

	public override BuyableItem BuyableItem
	{
		get
		{
			return buyableItem;
		}
	}

	public override void Preview(CarResources car, bool force = false)
	{
		var path = @"Garage/Vynil/Textures/" + buyableItem.textureName;
		// If the asset is missing or is not a Texture2D, the cast gives null and null is passed
		// on.
		var vynil = Resources.Load(path) as Texture2D;
		MaterialManager.ChangeVynil(car, vynil);
	}
}
