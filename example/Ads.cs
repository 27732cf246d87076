// The ad layer's objects as the scenes that show ads hold them: the AdInterstitial object with its
// AdMasterData and the networks' data assets (their values ship in src/AdData/AdMasterData.json),
// and the recommended-apps panel (OsusumePack) with its banner and frame.
using System;
using System.IO;
using System.Text.Json;
using AdData;
using UnityEngine;
using static Example.Build;

namespace Example
{
	public static class Ads
	{
		const string Rewrite = "UNITY_WEBREQUEST_REWRITE";

		/// <summary>
		/// The AdMasterData asset and one asset for each of its fields, filled as the project ships
		/// them, then from json if given: both hold, by field name, what each asset's JSON holds.
		/// </summary>
		public static AdMasterData Data(string json = null)
		{
			var data = ScriptableObject.CreateInstance<AdMasterData>();
			var create = typeof(ScriptableObject).GetMethod("CreateInstance");
			foreach (var field in typeof(AdMasterData).GetFields())
			{
				field.SetValue(data, create.MakeGenericMethod(field.FieldType).Invoke(null, null));
			}
			using (var reader = new StreamReader(typeof(AdMasterData).Assembly.GetManifestResourceStream("AdMasterData.json")))
			{
				Fill(data, reader.ReadToEnd());
			}
			if (json != null) { Fill(data, json); }
			return data;
		}

		static void Fill(AdMasterData data, string json)
		{
			using (var doc = JsonDocument.Parse(json))
			{
				foreach (var part in doc.RootElement.EnumerateObject())
				{
					JsonUtility.FromJsonOverwrite(part.Value.GetRawText(), typeof(AdMasterData).GetField(part.Name).GetValue(data));
				}
			}
		}

		/// <summary>
		/// The ad layer's object with its data; it starts in its Awake and is kept across scenes.
		/// The config host that AdMasterData names is this machine's game server (server_url)
		/// unless the run points it elsewhere.
		/// </summary>
		public static AdInterstitial Layer(AdMasterData data)
		{
			if (Environment.GetEnvironmentVariable(Rewrite) == null)
			{
				Environment.SetEnvironmentVariable(Rewrite, "https://adconfig.example/=" + ServerExamination.BaseURL);
			}
			var go = Obj("AdInterstitial", null, false);
			var layer = go.With<AdInterstitial>();
			Set(layer, "masterdata", data);
			go.SetActive(true);
			return layer;
		}

		/// <summary>
		/// The stage select's ad objects: the layer, and the recommended-apps banner, whose collider
		/// bounds place the web view; a tap on it opens the panel if it may show.
		/// </summary>
		public static void StageSelect(GameObject root)
		{
			Obj("Main Camera").With<Camera>();
			Layer(Data());
			var pack = Obj("Osusume", root).With<OsusumePack>();
			var frame = Obj("OsusumeFrame", pack.gameObject, false);
			Tap("OsusumeClose", frame, pack.Close);
			var banner = Tap("OsusumeBanner", root, () => { if (pack.EnableDisplay()) { pack.Display(); } });
			banner.GetComponent<Collider2D>().bounds = new Bounds(new Vector3(540f, 900f), new Vector3(880f, 1000f));
			Set(pack, "frame", frame);
			Set(pack, "sprite", banner.With<UI2DSprite>());
		}
	}
}
