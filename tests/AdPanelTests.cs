/*
 * Drives the OsusumeBanner panel on the stage select. Tapping the banner should show a
 * WebViewObject with fixed margins and URL, and closing it should hide the view and remove the
 * close button. The panel must stay shut when the app named by the osusume_installed setting is
 * installed, or when ItemID_0001 is bought. The last test also loads Stage01 to check the
 * toolbar's layout in that case.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class AdPanelTests : AdTest
	{
		[Fact]
		public void TheRecommendedAppsPanelOpensOverItsBannerAndCloses()
		{
			Load("StageSelect");
			Tap("OsusumeBanner");
			var web = Object.FindObjectOfType<WebViewObject>();
			Assert.True(web.visible);
			Assert.Equal((100, 520, 100, 400), web.margins);
			Assert.Equal("http://localhost:8080/osusume/osusumepack.php?fid=YOUR_FID&os=android&version=100&unique_id=", web.url);

			Tap("OsusumeClose");
			Assert.False(web.visible);
			Assert.False(CanTap("OsusumeClose"));
			NoExceptions();
		}

		[Fact]
		public void TheAppItRecommendsBeingInstalledKeepsThePanelShut()
		{
			// InstallCheckPlugin.installed is static, so the finally block clears it; otherwise
			// later tests would still see the app as installed.
			InstallCheckPlugin.installed.Add(Act.ActData.GetString("osusume_installed"));
			try
			{
				Load("StageSelect");
				Tap("OsusumeBanner");
				Assert.False(Object.FindObjectOfType<WebViewObject>().visible);
				Assert.False(CanTap("OsusumeClose"));
			}
			finally
			{
				InstallCheckPlugin.installed.Clear();
			}
		}

		[Fact]
		public void RemoveAdsBoughtShowsNoAdAndGivesTheToolbarItsNoAdsLayout()
		{
			// GameTest empties PlayerPrefs before each test, so this purchase flag holds only for
			// this test.
			PlayerPrefs.SetInt(IAPConstans.ItemID_0001, 1);
			Load("StageSelect");
			Tap("OsusumeBanner");
			Assert.DoesNotContain("[ad]", Printed);
			Assert.False(CanTap("OsusumeClose"));

			Load("Stage01");
			var tool = Object.FindObjectOfType<UI_Toolbar>();
			var top = tool.top.obj.GetComponent<UI2DSprite>();
			var bottom = tool.bottom.obj.GetComponent<UI2DSprite>();
			// The expected order is the top sprite's top and bottom, then the bottom sprite's top
			// and bottom.
			Assert.Equal(new[] { -20, -112, 130, 50 }, new[] { top.appliedTop, top.appliedBottom, bottom.appliedTop, bottom.appliedBottom });
			Assert.False(tool.topcover.enabled);
			Assert.False(tool.btmcover.enabled);
			NoExceptions();
		}
	}
}
