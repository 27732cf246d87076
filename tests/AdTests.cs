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
	}
}
