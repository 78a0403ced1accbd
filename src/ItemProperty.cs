/// <summary>
/// One line of an item's description: a localization key and the value shown beside it.
/// </summary>
public class ItemProperty
{
	public string key;
	public string value;

	public ItemProperty(string key, string value)
	{
		this.key = key;
		this.value = value;
	}
}
