/*
 * Tests Loom's queue of work for the main thread, its background runner and its HTTP download
 * helpers. Update and OnDisable are driven by hand through SendMessage, and requests go to a local
 * HttpListener on a free port, so no engine loop or outside server is needed.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

public class LoomTests
{
	[Fact]
	public void QueuedWorkRunsAtTheNextUpdate()
	{
		var ran = false;
		Loom.QueueOnMainThread(() => ran = true);
		Assert.False(ran);

		Loom.Instance.gameObject.SendMessage("Update");
		Assert.True(ran);

		// Once the object is disabled, as on a scene change, the next use makes a new one.
		Loom.Instance.gameObject.SendMessage("OnDisable");
		ran = false;
		Loom.QueueOnMainThread(() => ran = true);
		Loom.Instance.gameObject.SendMessage("Update");
		Assert.True(ran);
	}

	[Fact]
	public void RunAsyncRunsOnAnotherThread()
	{
		var done = new ManualResetEventSlim();
		// Starts as the test thread's id, so the assertion below fails unless the action overwrote
		// it from another thread.
		var thread = Thread.CurrentThread.ManagedThreadId;
		Loom.RunAsync(() =>
		{
			thread = Thread.CurrentThread.ManagedThreadId;
			done.Set();
		});

		Assert.True(done.Wait(5000));
		Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, thread);
	}

	[Fact]
	public void DownloadGetsAndPostsAndHandsBackTheBodyOrTheError()
	{
		// Binding port 0 lets the system pick a free port, which is released at once so
		// HttpListener can take it.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		var url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		var listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		// Answers each request with its method and body, and 404 for /missing.
		Task.Run(() =>
		{
			// Four requests are served: the three Download calls and the one DownloadWWW call.
			for (int i = 0; i < 4; i++)
			{
				var context = listener.GetContext();
				var body = context.Request.HttpMethod + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
				context.Response.StatusCode = context.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
				using (var writer = new StreamWriter(context.Response.OutputStream))
				{
					writer.Write(body);
				}
			}
		});

		var results = new List<Result<string>>();
		Loom.Download(url, null, results.Add);
		Loom.Download(url, new Dictionary<string, string> { { "name", "A B" }, { "score", "7" } }, results.Add);
		Loom.Download(url + "missing", null, results.Add);
		Result<UnityEngine.WWW> www = null;
		Loom.DownloadWWW(url, result => www = result);
		// The assertions below read the results with no wait, so they expect each callback to have
		// run by the time its call returned.
		listener.Stop();

		Assert.Equal("GET ", results[0].value);
		// Form fields go out as a POST, with the space encoded as '+' and the pairs joined by '&'.
		Assert.Equal("POST name=A+B&score=7", results[1].value);
		Assert.Null(results[1].error);
		Assert.Null(results[2].value);
		// A failed request gives a null value and the status code with its reason phrase as the
		// error.
		Assert.Equal("404 Not Found", results[2].error);
		Assert.Equal("GET ", www.value.text);
	}
}
