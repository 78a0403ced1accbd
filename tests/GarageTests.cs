/*
 * Checks the garage items on a fresh scene per test. Field initializers build one view per item
 * from inline JSON, and the constructor puts them in a new GarageManager next to a new
 * GarageCarController and empties the player's owned cars. The assembly attribute runs tests one
 * at a time, since the Instance properties, DataModel and Application are static and shared.
 */
using System.Linq;
using Assets.Model;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new garage scene: its manager, its car controller and one view an item.
/// </summary>
public class GarageTests
{
	private readonly CarBuyableItemView carView = View<CarBuyableItemView>("{'car':{'id':'car','itemBonus':1.1,'buyableItemIds':[],'boughtItemsId':[]}}");
	private readonly ColorBuyableItemView colorView = View<ColorBuyableItemView>("{'buyableItem':{'id':'red','universal':true,'mat':{'name':'Red','color':{'r':1}},'lodMat':{'name':'RedLod'}}}");
	private readonly DiskBuyableItemView diskView = View<DiskBuyableItemView>("{'buyableItem':{'id':'disk','carIds':['car'],'fuelBonus':1.5,'itemBonus':1.2,'disk':{'name':'Disk'}}}");
	private readonly DiskBuyableItemView otherDiskView = View<DiskBuyableItemView>("{'buyableItem':{'id':'otherDisk','carIds':[],'disk':{'name':'OtherDisk'}}}");
	private readonly VynilBuyableItemView vynilView = View<VynilBuyableItemView>("{'buyableItem':{'id':'vynil','universal':true,'textureName':'Blank','healthBonus':1.2,'itemBonus':1.05}}");
	private readonly VynilBuyableItemView missingVynilView = View<VynilBuyableItemView>("{'buyableItem':{'id':'missing','textureName':'Missing'}}");
	private readonly UpgradeBuyableItemView upgradeView = View<UpgradeBuyableItemView>("{'buyableItem':{'id':'upgrade','localizationKey':'MoneyKey'}}");

	public GarageTests()
	{
		var scene = new GameObject("Garage");
		scene.AddComponent<GarageCarController>();
		scene.AddComponent<GarageManager>().items.AddRange(new BuyableItemView[] { carView, colorView, diskView, otherDiskView, vynilView, missingVynilView, upgradeView });
		// Inventory is static and persisted, so an owned car left by another test would change
		// which car Preview shows.
		DataModel.Inventory.cars.Clear();
	}

	private static T View<T>(string json) where T : BuyableItemView, new()
	{
		var view = new GameObject(typeof(T).Name).AddComponent<T>();
		JsonUtility.FromJsonOverwrite(json.Replace('\'', '"'), view);

		return view;
	}

	private CarBuyableItem Car
	{
		get { return carView.CarBuyableItem; }
	}

	[Fact]
	public void CarStatsComeFromThePartsInItsSlots()
	{
		// Without parts, Health and Fuel are 100 and CarBonus is the car's own 1.1.
		Assert.Equal(100f, Car.Health);
		Assert.Equal(100f, Car.Fuel);
		Assert.Equal(1.1f, Car.CarBonus);

		carView.Apply(vynilView.BuyableItem);
		carView.Apply(diskView.BuyableItem);
		// ResetStats runs after both Apply calls so the stats are recomputed from the filled
		// slots.
		Car.ResetStats();

		Assert.Equal(120.0, Car.Health, 3);
		Assert.Equal(150.0, Car.Fuel, 3);
		// Bonuses above 1 are added: 1.1 + 0.05 + 0.2 = 1.35, not 1.1 × 1.05 × 1.2 = 1.386; health
		// is 100 × 1.2 and fuel 100 × 1.5.
		Assert.Equal(1.35, Car.CarBonus, 3);
	}

	[Fact]
	public void PartsFitTheirCarsAndACarHoldsWhatIsInItsSlots()
	{
		// A universal item fits any car id; the disk fits only ids in its carIds.
		Assert.True(vynilView.BuyableItem.CanBeUsed("other"));
		Assert.True(diskView.BuyableItem.CanBeUsed("car"));
		Assert.False(diskView.BuyableItem.CanBeUsed("other"));

		// A car contains itself but not another car, and a part only once it sits in its slot;
		// another part of the same type is not contained.
		Assert.True(Car.CarContains(Car));
		Assert.False(Car.CarContains(new CarBuyableItem { id = "other" }));
		Assert.False(Car.CarContains(diskView.BuyableItem));
		carView.Apply(diskView.BuyableItem);
		Assert.True(Car.CarContains(diskView.BuyableItem));
		Assert.False(Car.CarContains(otherDiskView.BuyableItem));
	}

	[Fact]
	public void EachItemListsItsPropertyLines()
	{
		var lines = new BuyableItemView[] { carView, colorView, diskView, vynilView, upgradeView }
			.Select(view => string.Join(", ", view.BuyableItem.GetProperties().Select(line => line.key + " " + line.value)));

		// Bonuses show as signed percents of the multiplier, so 1.1 gives +10% and the colour's
		// default 1 gives +0%; the car lists plain fuel and health.
		Assert.Equal(new[]
		{
			"FuelKey 100, HealthKey 100, BonusKey +10%",
			"BonusKey +0%",
			"FuelKey +50%, BonusKey +20%",
			"HealthKey +20%, BonusKey +5%",
			"MoneyKey +100%, AdsKey OffKey"
		}, lines);
	}

	[Fact]
	public void CloneHasSlotsAndListsOfItsOwn()
	{
		// Clone keeps the id but gets its own slots and lists, so changing the clone leaves the
		// catalogue car as it was.
		var clone = (CarBuyableItem)Car.Clone();
		clone.Slots[(int)BuyableItemType.Disk] = "disk";
		clone.buyableItemIds.Add("disk");
		clone.boughtItemsId.Add("disk");

		Assert.Equal("car", clone.id);
		Assert.Equal(string.Empty, Car.GetIdInSlot(BuyableItemType.Disk));
		Assert.Empty(Car.buyableItemIds);
		Assert.Empty(Car.boughtItemsId);
	}

	[Fact]
	public void PreviewShowsTheOwnedCarWithItsPartsElseTheCatalogueCar()
	{
		// With no owned copy, the catalogue car is shown, and its empty disk slot leaves the disk
		// null.
		carView.Preview(null);
		Assert.Null(GarageCarController.Instance.CarResources.disk);

		var owned = (CarBuyableItem)Car.Clone();
		owned.Slots[(int)BuyableItemType.Disk] = "disk";
		owned.Slots[(int)BuyableItemType.Color] = "red";
		DataModel.Inventory.cars.Add(owned);
		// Now the owned copy is shown with its parts: the disk view's Transform and the red
		// colour's scene material.
		carView.Preview(null);

		var shown = GarageCarController.Instance.CarResources;
		Assert.Equal("car", shown.gameObject.name);
		Assert.Same(((DiskBuyableItem)diskView.BuyableItem).disk, shown.disk);
		Assert.Same(colorView.ColorBuyableItem.MaterialForScene(), shown.paint);
	}

	[Fact]
	public void PaintShowsTheShopMaterialInTheShopAndTheLodMaterialElsewhere()
	{
		var car = AssetsLoader.LoadGarageCar("car");
		var paint = colorView.ColorBuyableItem;

		Application.LoadLevel(Constants.Scenes.CAR_SHOP);
		// In the car shop with force, the shop material goes on at once.
		colorView.Preview(car, true);
		Assert.Same(paint.mat, car.paint);

		Application.LoadLevel("Race");
		colorView.Preview(car);
		Assert.Same(paint.lodMat, car.paint);
		// The blend changed only the copy, so the shop material keeps its red of 1.
		Assert.Equal(1f, paint.mat.color.r);
	}

	[Fact]
	public void DiskAndVynilShowOnTheCarAndAnUpgradeChangesNothing()
	{
		var car = AssetsLoader.LoadGarageCar("car");

		diskView.Preview(car);
		vynilView.Preview(car);
		// An upgrade preview changes neither disk nor vinyl.
		upgradeView.Preview(car);
		Assert.Same(((DiskBuyableItem)diskView.BuyableItem).disk, car.disk);
		Assert.Equal("Blank", car.vynil.name);

		// A texture that fails to load takes the vinyl off.
		missingVynilView.Preview(car);
		Assert.Null(car.vynil);
	}

	[Fact]
	public void RevertShowsTheInstalledPartAgainUnlessItWasTheOneTried()
	{
		carView.Apply(diskView.BuyableItem);
		carView.Preview(null);
		var shown = GarageCarController.Instance.CarResources;

		otherDiskView.Preview(shown);
		carView.Revert(otherDiskView.BuyableItem);
		// The tried part was not installed, so reverting it shows the installed disk again.
		Assert.Same(((DiskBuyableItem)diskView.BuyableItem).disk, shown.disk);

		otherDiskView.Preview(shown);
		carView.Revert(diskView.BuyableItem);
		// Reverting the installed part leaves the tried one shown.
		Assert.Same(((DiskBuyableItem)otherDiskView.BuyableItem).disk, shown.disk);
	}
}
