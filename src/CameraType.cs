/// <summary>
/// Camera kinds; only NEAR exists.
/// </summary>
public enum CameraType
{
	NEAR
}
