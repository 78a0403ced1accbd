using System;
using System.Collections.Generic;

namespace Assets.Model
{
	/// <summary>
	/// The race combo of each booster, indexed by BoosterType; a combo starts at 1.
	/// </summary>
	[Serializable]
	public class RaceCombos
	{
		public List<float> combos = new List<float>();

		public void Multiply(BoosterType booster, float bonus)
		{
			while (combos.Count <= (int)booster)
			{
				combos.Add(1f);
			}

			combos[(int)booster] *= bonus;
		}
	}
}
