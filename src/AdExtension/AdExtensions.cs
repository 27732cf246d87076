/*
 * Helpers for the ad layer: string joining, capitalizing a first letter, and wrapping any
 * exception from an action as an AdException. Logging calls pass straight through to Unity's
 * Debug, and the ad exception types include init and show subtypes.
 */
using System;
using System.Text;
using UnityEngine;

namespace AdExtension
{
	/// <summary>
	/// 広告レイヤーの文字列処理
	/// </summary>
	public static class AdExtensions
	{
		/// <summary>
		/// 渡した値を順につなげた一つの文字列
		/// </summary>
		public static string StringBuild(params object[] parts)
		{
			var sb = new StringBuilder();
			foreach (var part in parts)
			{
				// StringBuilder.Append of a null part appends nothing, so ("id:", null, 3) gives
				// "id:3".
				sb.Append(part);
			}
			return sb.ToString();
		}

		/// <summary>
		/// 先頭だけ大文字（"admob" → "Admob"）
		/// </summary>
		public static string ToTitleCase(this string str)
		{
			if (string.IsNullOrEmpty(str)) { return str; }
			// Only the first character changes, so "aDMOB" becomes "ADMOB" and the rest is not
			// lowered.
			return char.ToUpperInvariant(str[0]) + str.Substring(1);
		}

		/// <summary>
		/// actionを実行し、どんな例外もAdExceptionとして投げ直す
		/// </summary>
		public static void ExceptionCheck(this Action action)
		{
			try
			{
				action();
			}
			catch (AdException)
			{
				// An AdException or subclass, such as AdInitException, is rethrown unchanged so it
				// is not wrapped twice.
				throw;
			}
			catch (Exception ex)
			{
				// Any other exception keeps its message and is kept as the InnerException.
				throw new AdException(ex.Message, ex);
			}
		}
	}

	public static class ObjectArrayExtensions
	{
		public static string StringBuild(this object[] parts)
		{
			// The array is passed as the params array itself, so its elements are joined.
			return AdExtensions.StringBuild(parts);
		}
	}

	/// <summary>
	/// 広告レイヤーのログ
	/// </summary>
	public static class AdDebug
	{
		public static void Log(object message) { Debug.Log(message); }
		public static void LogWarning(object message) { Debug.LogWarning(message); }
		public static void LogError(object message) { Debug.LogError(message); }
		public static void LogFormat(string format, params object[] args) { Debug.Log(string.Format(format, args)); }
	}

	public class AdException : Exception
	{
		public AdException(string message) : base(message) { }
		public AdException(string message, Exception inner) : base(message, inner) { }
	}

	/// <summary>
	/// 初期化失敗（メッセージは"{name} Init Exception"、またはネットワーク名だけ）
	/// </summary>
	public class AdInitException : AdException
	{
		public AdInitException(string message) : base(message) { }
		public AdInitException(string message, Exception inner) : base(message, inner) { }
	}

	/// <summary>
	/// 表示失敗（メッセージは"{name} Show Exception"）
	/// </summary>
	public class AdShowException : AdException
	{
		public AdShowException(string message, Exception inner) : base(message, inner) { }
	}
}
