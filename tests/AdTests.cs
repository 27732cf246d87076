/*
 * Exercises AdInterstitial, which picks the interstitial and rewarded-movie networks from
 * AdMasterData. AdTest stores the settings' adcode_version and resets the static IsExclusion flag,
 * so each test starts with a current config and no skipped show. Layer builds the data with
 * Ads.Data, overwrites parts of it from JSON and installs it with Ads.Layer. Tests then check
 * fallback order, the skip after a full-screen ad and the editing of the private sub_inste list.
 * They do this by reading the '[ad]' lines printed to Output, or the static InsteType and
 * OnMovieEvent.
 */
using System.Collections.Generic;
using System.Reflection;
using AdData;
using AdExtension;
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
			// IsExclusion is static and outlives a test, and every movie show in the last theory
			// leaves it set, so it is cleared here.
			AdInterstitial.IsExclusion = false;
		}

		protected string Printed { get { return Output.ToString(); } }

		/// <summary>The layer with the shipped data, overwritten by json (quotes as ').</summary>
		protected static AdMasterData Layer(string json)
		{
			// Quotes are swapped as in AdDataTests so the JSON overrides can be written with
			// single quotes.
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
			// Loading the stage select shows the nend full board at once. The first focus show
			// after it is expected to be skipped, and only the second prints the nend
			// interstitial.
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
			// An empty full-board spotid takes nend's full board out, so the first network in
			// sub_inste that starts is shown: imobile. Emptying imobile's publisher as well moves
			// it on to the google interstitial.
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

			// Emptying the publisher after the load makes the next imobile show fail. Of the three
			// shows that follow, exactly two are expected to print google and none to print nend,
			// because the failure moves both the select slot and the focus slot to the fallback.
			JsonUtility.FromJsonOverwrite("{\"publisherid\":\"\"}", data.imobiledata);
			AdInterstitial.Instance.SelectInsteShow();
			AdInterstitial.Instance.SelectInsteShow();
			AdInterstitial.Instance.FocusInsteShow();
			// Split length minus one counts the occurrences of the google line.
			Assert.Equal(2, Printed.Split("[ad] google interstitial").Length - 1);
			Assert.DoesNotContain("[ad] nend interstitial", Printed);
		}

		/// <summary>
		/// Each row gives a comma list, the names to delete and what must remain. For example,
		/// 'admob,fluct,zucks' minus 'fluct' must leave 'admob,zucks' with no doubled comma, and
		/// deleting 'imobile' must not touch 'imobiletext'.
		/// </summary>
		[Theory]
		[InlineData("admob,fluct,zucks", "fluct", "admob,zucks")]
		[InlineData("fluct,zucks", "fluct", "zucks")]
		[InlineData("admob,fluct", "fluct", "admob")]
		[InlineData("imobilebig,admob,imobilefull", "imobilebig,imobilefull", "admob")]
		[InlineData("imobile,imobiletext,nendfull,nend", "imobile,nend", "imobiletext,nendfull")]
		public void InitInsteDeleteCutsTheNamesAndTheirCommas(string list, string names, string left)
		{
			var layer = Ads.Layer(Ads.Data());
			// InitInsteDelete and sub_inste are private, so both are reached by reflection on the
			// instance Ads.Layer returned.
			var field = typeof(AdInterstitial).GetField("sub_inste", BindingFlags.Instance | BindingFlags.NonPublic);
			field.SetValue(layer, list);
			typeof(AdInterstitial).GetMethod("InitInsteDelete", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(layer, new object[] { names.Split(',') });
			Assert.Equal(left, field.GetValue(layer));
		}

		[Fact]
		public void WithAdsRemovedAbroadAFluctWithNoIdFallsBackToSubInste()
		{
			PlayerPrefs.SetInt(IAPConstans.ItemID_0001, 1);
			Application.systemLanguage = SystemLanguage.English;
			Layer("{}");
			// With ItemID_0001 bought and a non-Japanese language, the default data's Fluct has no
			// ID, so the type is expected to end on Imobile taken from sub_inste.
			Assert.Equal(AdInsteType.Imobile, AdInterstitial.InsteType);
			NoExceptions();
		}

		[Fact]
		public void WithAdsRemovedAbroadAnotherInitKeepsFluctAndWiresTheMovieOnce()
		{
			var events = new List<string>();
			MovieEvent record = (asp, state, reason) => events.Add(asp + " " + state);
			PlayerPrefs.SetInt(IAPConstans.ItemID_0001, 1);
			Application.systemLanguage = SystemLanguage.English;
			Layer("{'fluctdata':{'inste':{'unitid':{'and':'ca-app-pub-1/2'}}},'nenddata':{'movie':{'apikey':''}},'maiodata':{'and':{'mediaid':''}}}");
			// A second Init after Layer must keep Fluct and must not hook the movie callbacks
			// twice: one show must give exactly one PLAY and one FINISH.
			AdInterstitial.Instance.Init();
			Assert.Equal(AdInsteType.Fluct, AdInterstitial.InsteType);

			AdInterstitial.OnMovieEvent += record;
			AdInterstitial.Instance.MovieShow();
			// Movie events arrive after the call, so a short wait lets them come in before the
			// handler is removed.
			Wait(0.1f);
			AdInterstitial.OnMovieEvent -= record;
			Assert.Equal("unityads PLAY,unityads FINISH", string.Join(",", events));
		}

		[Theory]
		[InlineData("{}", "[ad] nend video 100003", "nend PLAY,nend FINISH,nend CLOSE,nend LOAD_COMPLETE")]
		[InlineData("{'nenddata':{'movie':{'apikey':''}}}", "[ad] maio video", "maio PLAY,maio FINISH,maio CLOSE")]
		[InlineData("{'nenddata':{'movie':{'apikey':''}},'maiodata':{'and':{'mediaid':''}}}", "[ad] unityads rewardedVideo", "unityads PLAY,unityads FINISH")]
		public void TheRewardedMovieIsNendThenMaioThenUnityAds(string json, string shown, string states)
		{
			// Each row empties one more movie source (nend's apikey, then maio's media ID), so the
			// show moves from nend to maio to UnityAds. Each network reports its own event list;
			// for example, nend also sends CLOSE and LOAD_COMPLETE.
			var events = new List<string>();
			MovieEvent record = (asp, state, reason) => events.Add(asp + " " + state);
			Layer(json);
			AdInterstitial.OnMovieEvent += record;
			AdInterstitial.Instance.MovieShow();
			Wait(0.1f);
			AdInterstitial.OnMovieEvent -= record;

			Assert.Contains(shown, Printed);
			Assert.Equal(states, string.Join(",", events));
			// A rewarded movie leaves IsExclusion set, which is why the AdTest constructor clears
			// it.
			Assert.True(AdInterstitial.IsExclusion);
			NoExceptions();
		}
	}
}
