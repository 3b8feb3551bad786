using Lib.Engine.GameData;
using UnityEngine;

namespace Lib.Engine.Components
{
	/// <summary>
	/// Binds an object and the objects below it to a node of the data tree. Path is absolute when
	/// it starts with '/', otherwise relative to the nearest ContextPathComponent above (or to the
	/// root when there is none); an empty Path takes the one above as it is.
	/// </summary>
	public class ContextPathComponent : MonoBehaviour
	{
		private static readonly Context sNoContext = new ContextMap();

		[SerializeField]
		private string m_Path = string.Empty;

		public string Path
		{
			get { return m_Path; }
			set { m_Path = value ?? string.Empty; }
		}

		/// <summary>
		/// The node's path from the root, without the leading '/': "dialog.StoreMenu" for the Path
		/// "/dialog.StoreMenu", "dialog.allBoxesPopup.items.0" for "0" below "items" below
		/// "/dialog.allBoxesPopup".
		/// </summary>
		public string FullContextPath
		{
			get
			{
				if (m_Path.StartsWith("/"))
				{
					return m_Path.Substring(1);
				}
				ContextPathComponent above = Above(transform.parent);
				string abovePath = above == null ? string.Empty : above.FullContextPath;
				if (m_Path.Length == 0 || abovePath.Length == 0)
				{
					return m_Path.Length == 0 ? abovePath : m_Path;
				}
				return abovePath + "." + m_Path;
			}
		}

		/// <summary>
		/// The node an object is bound to: that of the nearest ContextPathComponent on it or above
		/// it; the root when there is none, and an empty node when the path holds none.
		/// </summary>
		public static Context ContextOf(GameObject go)
		{
			ContextPathComponent binding = Above(go.transform);
			if (binding == null)
			{
				return Context.Root;
			}
			return Context.Root.Exists("/" + binding.FullContextPath) as Context ?? sNoContext;
		}

		private static ContextPathComponent Above(Transform start)
		{
			for (Transform t = start; t != null; t = t.parent)
			{
				ContextPathComponent found = t.GetComponent<ContextPathComponent>();
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
