/// <summary>
/// What a download hands back: its value, or the error when it failed.
/// </summary>
public class Result<T>
{
	public T value;
	public string error;

	public Result(T value, string error)
	{
		this.value = value;
		this.error = error;
	}
}
