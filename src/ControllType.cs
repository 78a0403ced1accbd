/// <summary>
/// Control kinds; only WHEEL exists.
/// </summary>
public enum ControllType
{
	WHEEL
}
