// The host program: loads the scene named on the command line (Title by default) and plays it
// with commands typed on standard input:
//   tap NAME          tap an object, a toolbar button (btn_back, btn_left...) or a held item
//   drag NAME DX DY   drag an object by DX, DY
//   wait [SECONDS]    let time pass (1 second by default)
//   look              print what the game shows
//   quit
// Each command is followed by half a second of game time and what the game then shows.
using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Player.Load(args.Length > 0 ? args[0] : "Title");
			Player.Wait(3 * Player.Moment);
			Console.WriteLine(Player.View());
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) { continue; }
				Console.WriteLine("> " + line.Trim());
				var ok = true;
				switch (words[0])
				{
					case "tap":
						ok = words.Length > 1 && Player.Tap(words[1]);
						break;
					case "drag":
						ok = words.Length > 3 && Player.Drag(words[1], Number(words[2]), Number(words[3]));
						break;
					case "wait":
						Player.Wait(words.Length > 1 ? Number(words[1]) : 1f);
						break;
					case "look":
						break;
					case "quit":
						return 0;
					default:
						Console.WriteLine("commands: tap NAME, drag NAME DX DY, wait [SECONDS], look, quit");
						continue;
				}
				if (!ok) { Console.WriteLine("nothing to tap there"); }
				else if (words[0] != "wait" && words[0] != "look") { Player.Wait(Player.Moment); }
				Console.WriteLine(Player.View());
			}
			return 0;
		}

		static float Number(string text)
		{
			float value;
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
		}
	}
}
