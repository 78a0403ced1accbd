using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GarageManager : MonoBehaviour
{
	public static GarageManager Instance { get; private set; }

	/// <summary>
	/// Every item view of the garage, filled by the scene.
	/// </summary>
	public List<BuyableItemView> items = new List<BuyableItemView>();

	void Awake()
	{
		Instance = this;
	}

	public BuyableItemView GetItem(string id)
	{
		return items.FirstOrDefault(item => item.Id == id);
	}
}
