/*
 * Checks the toolbar's anchors for each screen size and stage number against the settings. The
 * default 1080 by 1920 screen is restored afterwards because Screen is shared by every test.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ToolbarLayoutTests : GameTest
	{
		/// <summary>The bars' anchors from the settings, on a stage scene whose manager has that stage number.</summary>
		[Theory]
		[InlineData(1080, 1920, 1, -100, -192, 180, 100)]
		[InlineData(1536, 2048, 1, 0, 0, 170, 90)]
		[InlineData(1080, 1920, -1, 0, -92, 180, 0)]
		public void TheToolbarTakesItsOffsetsFromTheSettings(int width, int height, int stage, int top, int topbottom, int bottomtop, int bottom)
		{
			try
			{
				Screen.width = width;
				Screen.height = height;
				Player.Load("Stage01");
				// The stage number is set right after loading and before the wait, so the layout
				// made during the wait uses it; the -1 row expects zero top and bottom offsets.
				Object.FindObjectOfType<GameManager>().stage_num = stage;
				Wait(1.5f);
				var tool = Object.FindObjectOfType<UI_Toolbar>();
				var t = tool.top.obj.GetComponent<UI2DSprite>();
				var b = tool.bottom.obj.GetComponent<UI2DSprite>();
				Assert.Equal(new[] { top, topbottom, bottomtop, bottom }, new[] { t.topAnchor.absolute, t.bottomAnchor.absolute, b.topAnchor.absolute, b.bottomAnchor.absolute });
				Assert.True(tool.topcover.enabled);
			}
			finally
			{
				Screen.width = 1080;
				Screen.height = 1920;
			}
		}
	}
}
