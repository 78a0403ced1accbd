/*
 * Runs work off Unity's main thread with a cap on concurrent jobs, queues actions back onto the
 * main thread, and wraps WWW downloads in coroutines that report a Result. One instance is created
 * lazily on a persistent GameObject, or taken from a scene object in Awake. Update drains the
 * queued actions once per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;

public class Loom : MonoBehaviour 
{
  /// <summary>
  /// Upper limit on the jobs RunAsync lets into the thread pool at once; numThreads counts the jobs
  /// in flight.
  /// </summary>
  public static int maxThreads = 4;
  static int numThreads;

  private static Loom instance;

  public static Loom Instance {
    get {
      Initialize();

      return instance;
    }
  }

  public static void Download(string url, IEnumerable<KeyValuePair<string, string>> parameters = null, Action<Result<string>> callback = null)
  {
    Instance.StartCoroutine(Instance.DownloadIEnumerator(url, parameters, callback));
  }

	public static void DownloadWWW(string url, Action<Result<WWW>> callback = null)
	{
		Instance.StartCoroutine(Instance.DownloadWWWIEnumerator(url, callback));
	}

  private IEnumerator DownloadWWWIEnumerator(string url, Action<Result<WWW>> callback)
  {
  	// With no callback, the request is never started.
  	if (callback == null)
  	{
  		yield break;
  	}

	WWW www = new WWW(url);
	yield return www;

  	if (!www.isDone)
  	{
  		callback(new Result<WWW>(null, "connection error"));
  	}
  	else if (!string.IsNullOrEmpty(www.error))
	{
		callback(new Result<WWW>(null, www.error));
	}
	else
	{
		// The WWW is handed over without being disposed here, unlike in the string download.
		callback(new Result<WWW>(www, null));
	}
  }

  private IEnumerator DownloadIEnumerator(string url, IEnumerable<KeyValuePair<string, string>> parameters, Action<Result<string>> callback)
  {
    WWWForm form = null;

    if (parameters != null)
    {
    	form = new WWWForm();

	    foreach (var parameter in parameters)
	    {
	     	form.AddField(parameter.Key, parameter.Value);
	    }
    }

    // Parameters turn the request into a form POST; without them it is a plain GET.
    WWW www = form == null ? new WWW(url) : new WWW(url, form);
    yield return www;

    if (!www.isDone)
    {
    	Handle(null, "cancelled", callback);
    }
    else
    {
    	Handle(www.text, www.error, callback);
    }

    www.Dispose();
  }

  private static void Handle(string response, string error, Action<Result<string>> callback)
  {
    if (callback == null)
    {
      return;
    }
    else if (!string.IsNullOrEmpty(error))
    {
      callback(new Result<string>(null, error));

      return;
    }

    callback(new Result<string>(response, null));
  }

  void Awake()
	{
		instance = this;
		initialized = true;
	}

	static bool initialized;

	static void Initialize()
	{
		if (!initialized)
		{
			// Outside play mode nothing is created, so Instance returns null.
			if (!Application.isPlaying)
			{
				return;
			}

			initialized = true;
			var g = new GameObject("Loom");
			instance = g.AddComponent<Loom>();
			DontDestroyOnLoad(instance.gameObject);
		}

	}

	private readonly List<Action> actions = new List<Action>();
	public static void QueueOnMainThread(Action action)
	{
		lock (Instance.actions) {
			Instance.actions.Add(action);
		}
	}

	public static Thread RunAsync(Action a)
	{
		Initialize();

    // Example with maxThreads 4 and four jobs running: the increment reaches 5 and is undone, then
    // the caller sleeps 1 ms and retries until a finishing job lowers the count.
    while (Interlocked.Increment (ref numThreads) > maxThreads) {
      Interlocked.Decrement (ref numThreads);
      Thread.Sleep(1);
    }

    ThreadPool.QueueUserWorkItem(RunAction, a);

    return null;
	}

	private static void RunAction (object action)
	{
    try {
      ((Action)action)();
    }
    finally {
      // Decrements in finally so that a throwing action still frees its place.
      Interlocked.Decrement (ref numThreads);
    }
	}

	void OnDisable()
	{
		if (instance == this) {
			instance = null;
			// Clearing both fields lets the next Instance access build a fresh Loom.
			initialized = false;
		}
	}

  private int count;

	void Update()
	{
		List<Action> actions = new List<Action>();

		// The queue is copied and cleared under the lock so the actions run unlocked. Actions
		// queued while they run wait for the next frame.
		lock (this.actions)
		{
			actions.AddRange(this.actions);
			this.actions.Clear();
		}

		foreach (var action in actions)
		{
			action();
		}
	}
}
