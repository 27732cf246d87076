/*
 * Checks that a stored adcode_version behind the current one makes loading StageSelect fetch the
 * ad networks' config over HTTP, and that the next run does not fetch again. ConfigServer listens
 * on a free loopback port on a pool thread, counts every request, and answers two JSON paths with
 * 200 and any other path with an empty 404. The UNITY_WEBREQUEST_REWRITE setting points the
 * configured address at it. The test steps the engine until the maio media ID arrives, with a 20
 * second limit. It then resets the engine, loads the scene again and checks that the request count
 * is still 8.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AdData;
using Example;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class AdConfigTests : AdTest
	{
		/// <summary>Serves each network's config JSON on this machine and counts the requests.</summary>
		sealed class ConfigServer : IDisposable
		{
			readonly HttpListener listener = new HttpListener();
			public int Requests;
			public readonly string Address;

			public ConfigServer()
			{
				// Port 0 lets the system pick a free port. The probe is stopped so that
				// HttpListener can take that port.
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				Address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
				probe.Stop();
				listener.Prefixes.Add(Address);
				listener.Start();
				Task.Run(Serve);
			}

			async Task Serve()
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					// Dispose closes the listener, which makes GetContextAsync throw; that return
					// ends the loop.
					try { context = await listener.GetContextAsync(); }
					catch (Exception) { return; }
					// Interlocked is used because this runs on a pool thread while the test thread
					// reads Requests.
					Interlocked.Increment(ref Requests);
					var path = context.Request.Url.AbsolutePath;
					var json = path == "/snowvillage/json/nend.json" ? "{\"inste\":{\"spotid\":\"300001\"}}"
						: path == "/snowvillage/json/maio.json" ? "{\"and\":{\"mediaid\":\"NewMaioMedia\"}}" : string.Empty;
					var body = Encoding.UTF8.GetBytes(json);
					context.Response.StatusCode = body.Length > 0 ? 200 : 404;
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
			}

			public void Dispose() { listener.Close(); }
		}

		[Fact]
		public void ANewerAdcodeVersionFetchesEachNetworksConfigOnce()
		{
			// The old value is kept so that the finally block can restore it for later tests.
			var rewrite = Environment.GetEnvironmentVariable("UNITY_WEBREQUEST_REWRITE");
			using (var server = new ConfigServer())
			{
				try
				{
					Environment.SetEnvironmentVariable("UNITY_WEBREQUEST_REWRITE", "https://adconfig.example/=" + server.Address);
					// Version 0 is behind the version the code then stores, which is 1 as asserted
					// below, so the load must fetch.
					PlayerPrefs.SetInt("adcode_version", 0);
					Load("StageSelect");
					var data = Build.Get<AdMasterData>(AdInterstitial.Instance, "masterdata");
					var clock = Stopwatch.StartNew();
					// Engine.Step resumes the coroutines that wait on the requests' tasks, and the
					// sleep gives the HTTP round trips time to finish.
					while (data.maiodata.MediaID != "NewMaioMedia" && clock.Elapsed.TotalSeconds < 20)
					{
						Engine.Step();
						Thread.Sleep(5);
					}

					Assert.Equal("300001", data.nenddata.Inste.SpotID);
					// The served nend JSON has only inste, so this key must come from data that
					// the fetch leaves untouched.
					Assert.Equal("FakeNendFullKey", data.nenddata.FullBoard.ApiKey);
					Assert.Equal("NewMaioMedia", data.maiodata.MediaID);
					Assert.Equal(8, server.Requests);
					Assert.Equal(1, PlayerPrefs.GetInt("adcode_version"));

					Engine.Reset();
					Load("StageSelect");
					// The sleep gives any request that the load starts time to reach the server
					// before the count is checked.
					Thread.Sleep(300);
					Assert.Equal(8, server.Requests);
					NoExceptions();
				}
				finally
				{
					Environment.SetEnvironmentVariable("UNITY_WEBREQUEST_REWRITE", rewrite);
				}
			}
		}
	}
}
