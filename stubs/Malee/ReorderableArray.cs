// Stand-in for Malee's ReorderableList, an inspector helper: ReorderableArray<T> keeps its items in
// a serialized list named "array", and [Reorderable] only marks a field for the inspector.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Malee
{
	[Serializable]
	public class ReorderableArray<T>
	{
		[SerializeField]
		List<T> array = new List<T>();

		public T this[int index] { get { return array[index]; } }
		public int Count { get { return array.Count; } }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ReorderableAttribute : Attribute { }
}
