using System;
using Constants;

namespace Assets.Model
{
	[Serializable]
	public class PlayerInfo
	{
		/// <summary>
		/// Made once for a new player; a saved player keeps the one that was read back.
		/// </summary>
		public string UID = Guid.NewGuid().ToString();
		public int Gold = Default.GOLD;
		public bool PaidOnce;
		public RaceCombos raceCombos = new RaceCombos();

		public bool IsCheater
		{
			get { return Gold > Default.CHEATER_MAX_MONEY; }
		}

		public void MarkAsChanged()
		{
			DataModel.Save(this);
		}
	}
}
