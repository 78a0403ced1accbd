/*
 * Keeps best-score entries and saves itself to player prefs under its type's name.
 */
using System;
using System.Collections.Generic;

namespace Assets.Model
{
	[Serializable]
	public class RaceManager
	{
		public List<BestStat> bestStats = new List<BestStat>();

		public void SaveLocal()
		{
			DataModel.Save(this);
		}
	}
}
