// Stand-in for UnityEngine.MonoBehaviour: a coroutine runs through to its end at once, since every
// WWW it yields is already done.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}
}
