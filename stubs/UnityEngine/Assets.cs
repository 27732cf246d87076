// Stand-in for the Unity engine (UnityEngine): ScriptableObject, JsonUtility, SceneManager and
// UnityEvent. FromJsonOverwrite follows Unity's serializer: public fields and [SerializeField]
// ones, of [Serializable] types; enums are numbers; references to engine objects are left as
// they are.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			var asset = new T { name = typeof(T).Name };
			JsonUtility.Fill(asset, 0);
			return asset;
		}
	}

	/// <summary>Art is not in the project: a sprite is only its name.</summary>
	public class Sprite : Object { }

	public static class JsonUtility
	{
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			using (var doc = JsonDocument.Parse(json)) { Overwrite(doc.RootElement, objectToOverwrite); }
		}

		static void Overwrite(JsonElement json, object target)
		{
			if (json.ValueKind != JsonValueKind.Object) { throw new ArgumentException("JSON parse error: an object was expected"); }
			foreach (var field in Fields(target.GetType()))
			{
				if (json.TryGetProperty(field.Name, out var value))
				{
					field.SetValue(target, Read(value, field.FieldType, field.GetValue(target)));
				}
			}
		}

		/// <summary>
		/// As Unity's serializer leaves no serialized field null: strings become empty, lists and
		/// arrays empty, and [Serializable] classes new, a few levels deep.
		/// </summary>
		internal static void Fill(object target, int depth)
		{
			if (depth > 6) { return; }
			foreach (var field in Fields(target.GetType()))
			{
				var type = field.FieldType;
				var value = field.GetValue(target);
				if (value == null && !typeof(Object).IsAssignableFrom(type))
				{
					if (type == typeof(string)) { value = string.Empty; }
					else if (type.IsArray) { value = Array.CreateInstance(type.GetElementType(), 0); }
					else if (type.IsClass && (type.IsSerializable || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))) { value = New(type); }
					field.SetValue(target, value);
				}
				if (value != null && type.IsClass && type.IsSerializable && type != typeof(string) && !type.IsArray) { Fill(value, depth + 1); }
			}
		}

		static object New(Type type)
		{
			return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(type, true)
				: RuntimeHelpers.GetUninitializedObject(type);
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (var t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly) { continue; }
					if (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) { yield return f; }
				}
			}
		}

		static object Read(JsonElement value, Type type, object current)
		{
			if (typeof(Object).IsAssignableFrom(type)) { return current; }
			if (value.ValueKind == JsonValueKind.Null) { return type.IsValueType ? current : null; }
			if (type == typeof(string)) { return value.GetString(); }
			if (type == typeof(bool)) { return value.GetBoolean(); }
			if (type.IsEnum) { return Enum.ToObject(type, value.GetInt32()); }
			if (type.IsPrimitive) { return Convert.ChangeType(value.GetDouble(), type); }
			if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
			{
				var itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				var items = value.EnumerateArray().Select(v => Read(v, itemType, null)).ToList();
				if (type.IsArray)
				{
					var array = Array.CreateInstance(itemType, items.Count);
					for (int i = 0; i < items.Count; i++) { array.SetValue(items[i], i); }
					return array;
				}
				var list = (IList)Activator.CreateInstance(type);
				foreach (var item in items) { list.Add(item); }
				return list;
			}
			if (!type.IsValueType && !type.IsSerializable) { return current; }
			var obj = current ?? New(type);
			Overwrite(value, obj);
			return obj;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene is handed over at the end of this frame.</summary>
		public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	[Serializable]
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke()
		{
			foreach (var call in listeners.ToList()) { call(); }
		}
	}
}

// Namespaces that the scripts name in their usings and use nothing from here.
namespace UnityEngine.UI { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.Purchasing { }
