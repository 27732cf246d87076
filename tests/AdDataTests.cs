/*
 * Checks the ID rules of the AdData assets by building each asset from JSON the same way
 * AdMasterData loads it, then reading back the filtered ID properties. Asset turns single quotes
 * into double quotes so the JSON can sit inside C# strings. Google wraps one Android unit ID in
 * the nesting GoogleAdsData expects, and each test compares accepted, rewritten and rejected IDs.
 */
using AdData;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The ad ID rules of src/AdData, on data set as AdMasterData sets it: FromJsonOverwrite.</summary>
	public class AdDataTests : GameTest
	{
		/// <summary>
		/// FromJsonOverwrite sets only the fields named in the JSON, and every other field keeps
		/// its default; the missing-media case below relies on this.
		/// </summary>
		static T Asset<T>(string json) where T : ScriptableObject, new()
		{
			var asset = ScriptableObject.CreateInstance<T>();
			JsonUtility.FromJsonOverwrite(json.Replace('\'', '"'), asset);
			return asset;
		}

		static GoogleAdsData.InsteData Google(string id)
		{
			return Asset<GoogleAdsData>("{'inste':{'unitid':{'and':'" + id + "'}}}").Inste;
		}

		[Fact]
		public void GoogleAdsIdMustMatchOneRuleAndLosesItsSpacesAfter()
		{
			Assert.Equal("ca-app-pub-3940256099942544/1033173712", Google("ca-app-pub-3940256099942544/1033173712").UnitID);
			Assert.Equal("/6499/7777", Google("/6499/7777").UnitID);
			// A space inside an accepted ID is dropped after the match, so 'id: ca-app-pub-1/2'
			// comes back as 'id:ca-app-pub-1/2'.
			Assert.Equal("id:ca-app-pub-1/2", Google("id: ca-app-pub-1/2").UnitID);
			// An ID that matches no rule reads back as empty, and the network then reports itself
			// unavailable.
			Assert.Equal(string.Empty, Google("pub-1234").UnitID);
			Assert.False(Google("pub-1234").IsAvailability);
		}

		[Fact]
		public void ImobileIdsAreDigitsOnlyAndBothPublisherAndMediaAreNeeded()
		{
			var ok = Asset<ImobileData>("{'publisherid':'12345','media':{'and':'678'},'inste':{'spot':{'and':'90'}}}");
			Assert.Equal("12345", ok.PublisherID);
			Assert.Equal("90", ok.Inste.SpotID);
			Assert.True(ok.IsAvailability);

			// Each ID fails for its own reason: a letter among the publisher digits, and a leading
			// space before the media digits.
			var bad = Asset<ImobileData>("{'publisherid':'12a45','media':{'and':' 678'}}");
			Assert.Equal(string.Empty, bad.PublisherID);
			Assert.Equal(string.Empty, bad.MediaID);
			Assert.False(bad.IsAvailability);
			// A publisher ID alone is not enough; with no media ID the network stays unavailable.
			Assert.False(Asset<ImobileData>("{'publisherid':'12345'}").IsAvailability);
		}

		[Fact]
		public void MaioIdsOnlyNeedToStartWithALetterOrDigit()
		{
			var ok = Asset<MaioData>("{'and':{'mediaid':'ab-12','spotid':'z 9'}}");
			Assert.Equal("ab-12", ok.MediaID);
			// Maio checks only the first character, so 'z 9' passes and then loses its space.
			Assert.Equal("z9", ok.SpotID);
			Assert.True(ok.IsAvailability);

			var bad = Asset<MaioData>("{'and':{'mediaid':'-ab','spotid':'z9'}}");
			Assert.Equal(string.Empty, bad.MediaID);
			Assert.False(bad.IsAvailability);
		}
	}
}
