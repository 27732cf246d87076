/*
 * Reads game settings once, on first access, from the embedded ActData.json resource into a map of
 * string keys to JSON values, and serves them as ints or strings with fallbacks. A small string
 * extension tests a value against a regular expression and treats null as no match.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Act
{
	/// <summary>
	/// ゲームの設定（ActData.jsonの値）
	/// </summary>
	public static class ActData
	{
		static Dictionary<string, JsonElement> data;

		static Dictionary<string, JsonElement> Data
		{
			get
			{
				// The resource is parsed only while the cache is null, so later calls reuse the
				// same map.
				if (data == null)
				{
					using (var stream = typeof(ActData).Assembly.GetManifestResourceStream("ActData.json"))
					using (var reader = new StreamReader(stream))
					{
						data = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(reader.ReadToEnd());
					}
				}
				return data;
			}
		}

		/// <summary>
		/// 数値の設定、なければdefaultValue
		/// </summary>
		public static int GetInt(string key, int defaultValue = 0)
		{
			JsonElement value;
			int result;
			if (!Data.TryGetValue(key, out value)) { return defaultValue; }
			if (value.ValueKind == JsonValueKind.Number) { return value.GetInt32(); }
			// A JSON string such as "12" still yields 12, while "abc" yields defaultValue.
			return int.TryParse(value.ToString(), out result) ? result : defaultValue;
		}

		/// <summary>
		/// 文字列の設定、なければ空
		/// </summary>
		public static string GetString(string key)
		{
			JsonElement value;
			return Data.TryGetValue(key, out value) ? value.ToString() : string.Empty;
		}
	}

	public static class StringExtensions
	{
		/// <summary>
		/// 正規表現に一致すればtrue（nullはfalse）
		/// </summary>
		public static bool IsMatch(this string str, string pattern)
		{
			return str != null && Regex.IsMatch(str, pattern);
		}
	}
}

namespace Act.Game.Extensions
{
}
