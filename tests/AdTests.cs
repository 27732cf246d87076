using System.Reflection;
using AdData;
using Example;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// A run with the ad layer: its configs already fetched for the settings' adcode_version (so no
	/// download starts), and no skipped show left over from another run.
	/// </summary>
	public abstract class AdTest : GameTest
	{
		protected AdTest()
		{
			PlayerPrefs.SetInt("adcode_version", Act.ActData.GetInt("adcode_version"));
			AdInterstitial.IsExclusion = false;
		}

		protected string Printed { get { return Output.ToString(); } }

		/// <summary>The layer with the shipped data, overwritten by json (quotes as ').</summary>
		protected static AdMasterData Layer(string json)
		{
			var data = Ads.Data(json.Replace('\'', '"'));
			Ads.Layer(data);
			return data;
		}
	}

	public class AdInterstitialTests : AdTest
	{
		[Fact]
		public void InterstitialsComeFromTheSettingsAndTheShowAfterAFullScreenOneIsSkipped()
		{
			Load("StageSelect");
			Assert.Contains("[ad] nend full board 100002", Printed);

			AdInterstitial.Instance.FocusInsteShow();
			Assert.DoesNotContain("[ad] nend interstitial", Printed);
			AdInterstitial.Instance.FocusInsteShow();
			Assert.Contains("[ad] nend interstitial 100001", Printed);
			NoExceptions();
		}

		[Theory]
		[InlineData("{'nenddata':{'fullboard':{'spotid':''}}}", "[ad] imobile 200003")]
		[InlineData("{'nenddata':{'fullboard':{'spotid':''}},'imobiledata':{'publisherid':''}}", "[ad] google interstitial ca-app-pub-0000000000000000/0000000001")]
		public void ANetworkWithNoIdsFallsBackToTheFirstOfSubInsteThatStarts(string json, string shown)
		{
			Layer(json);
			Load("StageSelect");
			Assert.Contains(shown, Printed);
			Assert.DoesNotContain("[ad] nend full board", Printed);
		}

		[Fact]
		public void AShowThatFailsMovesBothSlotsToTheFallback()
		{
			var data = Layer("{'nenddata':{'fullboard':{'spotid':''}}}");
			Load("StageSelect");
			Assert.Contains("[ad] imobile 200003", Printed);

			JsonUtility.FromJsonOverwrite("{\"publisherid\":\"\"}", data.imobiledata);
			AdInterstitial.Instance.SelectInsteShow();
			AdInterstitial.Instance.SelectInsteShow();
			AdInterstitial.Instance.FocusInsteShow();
			Assert.Equal(2, Printed.Split("[ad] google interstitial").Length - 1);
			Assert.DoesNotContain("[ad] nend interstitial", Printed);
		}

		[Theory]
		[InlineData("admob,fluct,zucks", "fluct", "admob,zucks")]
		[InlineData("fluct,zucks", "fluct", "zucks")]
		[InlineData("admob,fluct", "fluct", "admob")]
		[InlineData("imobilebig,admob,imobilefull", "imobilebig,imobilefull", "admob")]
		public void InitInsteDeleteCutsTheNamesAndTheirCommas(string list, string names, string left)
		{
			var layer = Ads.Layer(Ads.Data());
			var field = typeof(AdInterstitial).GetField("sub_inste", BindingFlags.Instance | BindingFlags.NonPublic);
			field.SetValue(layer, list);
			typeof(AdInterstitial).GetMethod("InitInsteDelete", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(layer, new object[] { names.Split(',') });
			Assert.Equal(left, field.GetValue(layer));
		}
	}
}
