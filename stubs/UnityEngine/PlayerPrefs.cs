// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in a JSON file so that what one run
// stores is there in the next. The file is the one the UNITY_PLAYERPREFS setting names, else
// ~/.config/unity3d/prefs.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;
		static string loadedFrom;

		static string FilePath
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
				if (!string.IsNullOrEmpty(path)) { return path; }
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "prefs.json");
			}
		}

		static Store Data
		{
			get
			{
				var path = FilePath;
				if (store == null || loadedFrom != path)
				{
					store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
					loadedFrom = path;
				}
				return store;
			}
		}

		public static bool HasKey(string key) { return Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return Data.ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Data.strings.TryGetValue(key, out var v) ? v : defaultValue; }

		/// <summary>
		/// Each set here writes the file at once, while Unity keeps changes in memory until Save or
		/// quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Data.strings.Remove(key);
			Data.ints[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			Data.ints.Remove(key);
			Data.strings[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			store = new Store();
			loadedFrom = FilePath;
			Save();
		}

		public static void Save()
		{
			var path = FilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllText(path, JsonSerializer.Serialize(Data));
		}
	}
}
