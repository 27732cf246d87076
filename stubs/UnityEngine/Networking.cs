// Stand-in for the Unity engine (UnityEngine.Networking): UnityWebRequest, doing real HTTP with
// .NET's HttpClient. The UNITY_WEBREQUEST_REWRITE setting ("from=to;from=to") replaces the start
// of an address, so that a run can point a server that the code names at this machine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		public string text { get; internal set; }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal Task task;
		public override bool isDone { get { return task.IsCompleted; } }
	}

	public class UnityWebRequest : IDisposable
	{
		readonly Dictionary<string, string> headers = new Dictionary<string, string>();

		public string url { get; private set; }
		public int redirectLimit { get; set; } = 32;
		public bool isError { get; private set; }
		public string error { get; private set; }
		public long responseCode { get; private set; }
		public DownloadHandler downloadHandler { get; } = new DownloadHandler();

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest { url = uri }; }

		public void SetRequestHeader(string name, string value) { headers[name] = value; }

		static string Rewrite(string address)
		{
			var rules = Environment.GetEnvironmentVariable("UNITY_WEBREQUEST_REWRITE") ?? string.Empty;
			foreach (var rule in rules.Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				var parts = rule.Split('=', 2);
				if (parts.Length == 2 && address.StartsWith(parts[0], StringComparison.Ordinal))
				{
					return parts[1] + address.Substring(parts[0].Length);
				}
			}
			return address;
		}

		/// <summary>Starts the request; a coroutine that yields the result goes on once it has ended.</summary>
		public UnityWebRequestAsyncOperation Send()
		{
			return new UnityWebRequestAsyncOperation { task = Fetch() };
		}

		async Task Fetch()
		{
			try
			{
				var handler = new HttpClientHandler { AllowAutoRedirect = redirectLimit > 0, MaxAutomaticRedirections = Math.Max(1, redirectLimit) };
				using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
				using (var request = new HttpRequestMessage(HttpMethod.Get, Rewrite(url)))
				{
					foreach (var h in headers) { request.Headers.TryAddWithoutValidation(h.Key, h.Value); }
					using (var response = await client.SendAsync(request).ConfigureAwait(false))
					{
						responseCode = (long)response.StatusCode;
						downloadHandler.text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					}
				}
			}
			catch (Exception e)
			{
				// As in Unity, only a failure to talk to the server is an error; an HTTP status is not.
				isError = true;
				error = e.Message;
			}
		}

		public void Dispose() { }
	}
}
