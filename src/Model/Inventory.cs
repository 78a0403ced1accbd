using System;
using System.Collections.Generic;
using System.Linq;

namespace Assets.Model
{
	[Serializable]
	public class Inventory
	{
		public List<CarBuyableItem> cars = new List<CarBuyableItem>();
		public List<string> upgrades = new List<string>();

		/// <summary>
		/// The player's own copy of that car, or null when the player doesn't own it.
		/// </summary>
		public CarBuyableItem GetCar(string id)
		{
			return cars.FirstOrDefault(car => car.id == id);
		}

		public void AddUpgrade(string id)
		{
			upgrades.Add(id);
			DataModel.Save(this);
		}
	}
}
