using System;
using Assets.Model;
using UnityEngine;
using Xunit;

public class ModelTests
{
	[Fact]
	public void BuyingAnUpgradeCompoundsItsComboRecordsItAndReinitsTheButtonWhenThereIsOne()
	{
		var upgrade = JsonUtility.FromJson<UpgradeBuyableItem>("{\"id\":\"upgrade\",\"booster\":\"Score\",\"bonus\":2}");
		var player = DataModel.PlayerInfo;
		// The model is static and shared, so these lists are emptied first to make the exact
		// counts below hold.
		player.raceCombos.combos.Clear();
		DataModel.Inventory.upgrades.Clear();

		upgrade.MarkAsBought();
		// With bonus 2, the first purchase leaves [1, 2], and the second turns the 2 into 4 rather
		// than adding an entry.
		Assert.Equal(new[] { 1f, 2f }, player.raceCombos.combos);

		// The button exists only from here on, so the first purchase covered the case with no
		// button.
		var button = new GameObject("BuyButton").AddComponent<BuyButton>();
		upgrade.MarkAsBought();

		Assert.Equal(new[] { 1f, 4f }, player.raceCombos.combos);
		Assert.Equal(new[] { "upgrade", "upgrade" }, DataModel.Inventory.upgrades);
		Assert.Same(upgrade, button.item);
		Assert.Equal(JsonUtility.ToJson(player), PlayerPrefs.GetString("PlayerInfo"));
	}

	[Fact]
	public void EditorLocalUserIsThisMachineWithThePlayersUid()
	{
		var user = new EditorLocalUser();
		var authenticated = false;
		user.Authenticate(success => authenticated = success);

		Assert.True(authenticated);
		Assert.Equal(Environment.MachineName, user.userName);
		Assert.Equal(DataModel.PlayerInfo.UID, user.id);
		Assert.NotEmpty(user.id);
	}

	[Fact]
	public void HighScoresBestSendersStartsOverSavedAndUnsavedStats()
	{
		var unsaved = new BestStat();
		DataModel.RaceManager.bestStats = new System.Collections.Generic.List<BestStat> { new BestStat { saved = true }, unsaved };

		// Start is sent by hand because no engine loop runs here.
		new GameObject("HighScores").AddComponent<HighScoresBestSenders>().gameObject.SendMessage("Start");

		Assert.False(unsaved.saved);
		// Flags are reset in place, and no entry is dropped.
		Assert.Equal(2, DataModel.RaceManager.bestStats.Count);
	}
}
