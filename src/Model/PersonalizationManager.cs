using System;
using Constants;

namespace Assets.Model
{
	[Serializable]
	public class PersonalizationManager
	{
		/// <summary>
		/// The player's name.
		/// </summary>
		public string UserInformation = Default.PLAYER_NAME;
	}
}
