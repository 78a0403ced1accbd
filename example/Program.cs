/*
 * Runs the garage screen headless: each scene object gets one component whose serialized fields
 * are filled from inline JSON, the car shop is marked as loaded, and every object gets Start and
 * two Updates. Main then makes the garage's calls in turn and prints the results: the shown car,
 * its stats, the Score combo, the ads, the video and the local user. Every object is kept in scene
 * so that Frame reaches it.
 */
using System;
using System.Collections.Generic;
using Assets.Model;
using UnityEngine;

/// <summary>
/// Unity's part: builds the garage scene's objects, fills their serialized fields as a scene load
/// would, runs Start and a few frames, and makes the calls that the garage screen makes.
/// </summary>
public static class Program
{
	private static readonly List<GameObject> scene = new List<GameObject>();

	/// <summary>
	/// AddComponent calls Awake before the JSON is applied, so Awake sees only initial field
	/// values; single quotes become double ones so the JSON can sit in C# strings.
	/// </summary>
	private static T Add<T>(string json) where T : Component, new()
	{
		var gameObject = new GameObject(typeof(T).Name);
		scene.Add(gameObject);
		var component = gameObject.AddComponent<T>();
		JsonUtility.FromJsonOverwrite(json.Replace('\'', '"'), component);

		return component;
	}

	private static void Frame(string message)
	{
		foreach (var gameObject in scene)
		{
			gameObject.SendMessage(message);
		}
	}

	public static void Main()
	{
		Add<Loom>("{}");
		// The entry's platform is the running one, so Configurator.PlatformConfiguration, which
		// compares with Application.platform, finds it.
		Add<Configurator>("{'platformConfigurations':[{'platform':'" + Application.platform + "','admobInterstitialID':'interstitial','adColonyZones':['zone']}]}");
		var garage = Add<GarageManager>("{}");
		// Slot indexes follow BuyableItemType, so 'steel' at index 2 is the installed disk.
		var carView = Add<CarBuyableItemView>("{'car':{'id':'roadster','itemBonus':1.1,'baseCarFuel':80,'buyableItemIds':[],'boughtItemsId':[],'slots':['','','steel']}}");
		var paintView = Add<ColorBuyableItemView>("{'buyableItem':{'id':'blue','universal':true,'itemBonus':1.05,'mat':{'name':'Blue','color':{'b':1,'a':1}},'lodMat':{'name':'BlueLod'}}}");
		var steelView = Add<DiskBuyableItemView>("{'buyableItem':{'id':'steel','universal':true,'disk':{'name':'Steel'}}}");
		var chromeView = Add<DiskBuyableItemView>("{'buyableItem':{'id':'chrome','carIds':['roadster'],'fuelBonus':1.25,'disk':{'name':'Chrome'}}}");
		var vynilView = Add<VynilBuyableItemView>("{'buyableItem':{'id':'flames','universal':true,'textureName':'Blank','healthBonus':1.2,'itemBonus':1.1}}");
		var upgradeView = Add<UpgradeBuyableItemView>("{'buyableItem':{'id':'doubleScore','universal':true,'booster':'Score','bonus':2,'localizationKey':'ScoreKey'}}");
		// GarageManager.GetItem looks item views up by id in this list.
		garage.items.AddRange(new BuyableItemView[] { carView, paintView, steelView, chromeView, vynilView, upgradeView });
		Add<GarageCarController>("{}");
		Add<BuyButton>("{}");
		Add<VideoManager>("{}");
		Add<ShowFullScreenAds>("{}");
		Add<HighScoresBestSenders>("{}");

		// Set before Start so Scenes.IsInCarShop is true from the first frame on.
		Application.LoadLevel(Constants.Scenes.CAR_SHOP);
		Frame("Start");
		Frame("Update");
		Frame("Update");

		carView.Preview(null);
		var shown = GarageCarController.Instance.CarResources;
		Console.WriteLine("Previewing " + shown.gameObject.name + " on " + shown.disk.name + " disks");
		chromeView.Preview(shown);
		Console.WriteLine("Trying " + shown.disk.name + " disks");
		// Chrome was only tried, not installed, so reverting it shows the steel disk again.
		carView.Revert(chromeView.BuyableItem);
		Console.WriteLine("Reverted to " + shown.disk.name + " disks");

		carView.Apply(paintView.BuyableItem);
		paintView.Preview(shown);
		carView.Apply(vynilView.BuyableItem);
		vynilView.Preview(shown);
		Console.WriteLine("Painted " + shown.paint.name + " with vinyl " + shown.vynil.name);

		var car = carView.CarBuyableItem;
		car.ResetStats();
		Console.WriteLine("Health " + car.Health + ", fuel " + car.Fuel + ", bonus " + car.CarBonus);
		foreach (var line in car.GetProperties())
		{
			Console.WriteLine("  " + line.key + ": " + line.value);
		}

		upgradeView.BuyableItem.MarkAsBought();
		// combos is indexed by BoosterType, so Score reads entry 1; the player data may hold a
		// combo saved by an earlier run.
		Console.WriteLine("Score combo after the buy: " + DataModel.PlayerInfo.raceCombos.combos[(int)BoosterType.Score]
			+ "; the buy button offers " + BuyButton.Instance.item.id);

		for (int call = 2; call <= 6; call++)
		{
			Console.WriteLine("Fullscreen ad count " + call);
			ShowFullScreenAds.ShowAdsOnCount();
			Frame("Update");
		}

		VideoManager.ShowVideo(result => Console.WriteLine("Video " + result));

		var user = new EditorLocalUser();
		user.Authenticate(success => Console.WriteLine("Local user authenticated: " + success));
		Console.WriteLine("User " + user.userName + ", id " + user.id);
	}
}
