using UnityEngine;

public static class AssetsLoader
{
	/// <summary>
	/// The garage car's object for that id. Its model is art that is missing, so it is blank.
	/// </summary>
	public static CarResources LoadGarageCar(string id)
	{
		return new GameObject(id).AddComponent<CarResources>();
	}
}
