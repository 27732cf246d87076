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
	}
}
