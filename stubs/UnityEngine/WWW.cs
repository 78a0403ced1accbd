// Stand-in for UnityEngine.WWW: a real HTTP request through HttpClient, made as it is created, so
// that it is done when a coroutine yields it. error is null on success, else the failing status or
// the connection failure. Nothing is held once the request is done, so Dispose has nothing to free.
using System.Net.Http;

namespace UnityEngine
{
	public class WWW : System.IDisposable
	{
		private static readonly HttpClient client = new HttpClient();

		public bool isDone { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			try
			{
				var response = form == null
					? client.GetAsync(url).Result
					: client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				text = response.Content.ReadAsStringAsync().Result;

				if (!response.IsSuccessStatusCode)
				{
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (System.AggregateException exception)
			{
				error = exception.InnerException.Message;
			}

			isDone = true;
		}

		public void Dispose()
		{
		}
	}
}
