/*
 * Keeps the car shown in the garage: PreviewCar records the given resources as that car, then has
 * the car item preview itself on them.
 */
using UnityEngine;

public class GarageCarController : MonoBehaviour
{
	public static GarageCarController Instance { get; private set; }

	/// <summary>
	/// The car shown in the garage.
	/// </summary>
	public CarResources CarResources { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public void PreviewCar(BuyableItemView view, CarBuyableItem car, CarResources resources)
	{
		CarResources = resources;
		car.Preview(resources);
	}
}
