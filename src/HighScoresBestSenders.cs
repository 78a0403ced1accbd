/*
 * On start, walks the race manager's best stats and skips entries already marked saved. It writes
 * race data locally only when needSave is set.
 */
using UnityEngine;
using Facebook.Unity;
using Assets.Model;

public class HighScoresBestSenders : MonoBehaviour 
{
	void Start()
	{
		bool needSave = false;
		var stats         = DataModel.RaceManager.bestStats;
		var name          = DataModel.PersonalizationManager.UserInformation;

		for (int i = 0; i < stats.Count; i++)
		{
			var stat = stats[i];

			if (stat.saved)
			{
				continue;
			}
		}

		if (needSave)
		{
			DataModel.RaceManager.SaveLocal();
		}
	}
}
