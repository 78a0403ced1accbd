using UnityEngine;

/// <summary>
/// The garage's buy button; Instance stays null in a scene that has none.
/// </summary>
public class BuyButton : MonoBehaviour
{
	public static BuyButton Instance { get; private set; }

	public BuyableItem item;

	void Awake()
	{
		Instance = this;
	}

	public void Init(BuyableItem item)
	{
		this.item = item;
	}
}
