// Stand-in for UnityEngine.Advertisements.ShowResult: how an ad that was shown ended.
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Finished,
		Skipped,
		Failed
	}
}
