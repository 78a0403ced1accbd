using System;

namespace Assets.Model
{
	/// <summary>
	/// A best-score entry; saved tells whether it was already sent.
	/// </summary>
	[Serializable]
	public class BestStat
	{
		public bool saved;
	}
}
