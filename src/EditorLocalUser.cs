/*
 * Implements Unity's ILocalUser with fixed answers: it is always authenticated and never underage,
 * and both Authenticate and LoadFriends report success immediately without any network call. The
 * name comes from the device and the id from the player's UID.
 */
using System;
using UnityEngine.SocialPlatforms;
using Assets.Model;

public class EditorLocalUser : IUserProfile, ILocalUser 
{	
	public EditorLocalUser()
	{}

	public string userName
	{
		get { return UnityEngine.SystemInfo.deviceName; }
	}

	public string id
	{
		get { return DataModel.PlayerInfo.UID; }
	}

	public bool isFriend
	{
		// No setter is called in this class, so isFriend, state, image and friends keep their
		// default values.
		get;
		private set;
	}

	public UserState state
	{
		get;
		private set;
	}

	public UnityEngine.Texture2D image
	{
		get;
		private set;
	}

	public void Authenticate(Action<bool> callback)
	{
		if (callback != null)
		{
			callback(true);
		}
	}

	public void LoadFriends(Action<bool> callback)
	{
		if (callback != null)
		{
			callback(true);
		}
	}

	public IUserProfile[] friends
	{
		get;
		private set;
	}

	public bool authenticated
	{
		get { return true; }
	}

	public bool underage
	{
		get { return false; }
	}
}
