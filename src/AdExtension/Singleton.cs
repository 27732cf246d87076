/*
 * A generic MonoBehaviour base that keeps one T. Instance searches the scene for it on first read.
 * CheckInstance, called by a subclass, lets the first object claim the slot and destroys the
 * GameObject of any later duplicate.
 */
using UnityEngine;

namespace AdExtension
{
	/// <summary>
	/// シーンをまたいで一つだけ置くコンポーネント
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = (T)FindObjectOfType(typeof(T));
				}
				return instance;
			}
		}

		/// <summary>
		/// 既にほかのインスタンスがあれば自分を破棄してfalse
		/// </summary>
		protected bool CheckInstance()
		{
			if (instance == null)
			{
				instance = this as T;
			}
			if (instance == this)
			{
				return true;
			}
			Destroy(gameObject);
			return false;
		}
	}
}
