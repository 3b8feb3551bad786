using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lib.Core.Utils;
using Lib.Engine.GameData;

namespace Game.Controllers
{
	/// <summary>
	/// A controller is a view of one node of the game data the server sends (under /instances):
	/// a node with a "class" key naming a controller class, e.g.
	/// {"base":{"class":"BaseController","m1":{"class":"ModuleController"}}}. Its Id is the node's
	/// key and CurrentContext the node; the controllers of its child nodes are its objects, found
	/// with FindObj, FindFirstObj and FindAllObjectsOf. A node has one controller for as long as
	/// it lives, so handlers added to a controller stay on it; once the node has left the data,
	/// its controller is disposed at the next merge.
	/// </summary>
	public class GameController : Disposable
	{
		private const string CLASS_KEY = "class";

		private static readonly ConditionalWeakTable<Context, GameController> sControllers = new ConditionalWeakTable<Context, GameController>();
		private static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();

		private string mId;
		private string mFullContextStr;
		private Context mCurrentContext;

		public string Id
		{
			get { return mId; }
		}

		public Context CurrentContext
		{
			get { return mCurrentContext; }
		}

		/// <summary>
		/// The node's path from the root, e.g. "/instances.base.m1".
		/// </summary>
		public string FullContextStr
		{
			get { return mFullContextStr; }
		}

		/// <summary>
		/// The controller of the child node with this key, when it is a T; otherwise null.
		/// </summary>
		public T FindObj<T>(string id) where T : GameController
		{
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}
			return Of(mCurrentContext.Exists(id) as Context, id, mFullContextStr + "." + id) as T;
		}

		/// <summary>
		/// The first child controller that is a T, in the order the keys arrived; null if none.
		/// </summary>
		public T FindFirstObj<T>() where T : GameController
		{
			return FindAllObjectsOf<T>().FirstOrDefault();
		}

		/// <summary>
		/// The first child controller that is a T and matches, in the order the keys arrived; null
		/// if none.
		/// </summary>
		public T FindFirstObj<T>(Func<T, bool> match) where T : GameController
		{
			return FindAllObjectsOf<T>().FirstOrDefault(match);
		}

		public IEnumerable<T> FindAllObjectsOf<T>() where T : GameController
		{
			List<T> found = new List<T>();
			foreach (string key in mCurrentContext.Keys)
			{
				T controller = FindObj<T>(key);
				if (controller != null)
				{
					found.Add(controller);
				}
			}
			return found;
		}

		/// <summary>
		/// The controller of the node at a path from the root, when it is a T; otherwise null.
		/// </summary>
		internal static T At<T>(string path) where T : GameController
		{
			string id = path.Substring(path.LastIndexOf('.') + 1);
			return Of(Context.Root.Exists(path) as Context, id, path) as T;
		}

		/// <summary>
		/// Tells the live controllers that the server merged data at a path ("/" for the root).
		/// </summary>
		public static void OnGameDataMerged(string path)
		{
			string merged = path.TrimStart('/');
			List<GameController> controllers = new List<GameController>();
			lock (sControllers)
			{
				foreach (KeyValuePair<Context, GameController> entry in sControllers)
				{
					controllers.Add(entry.Value);
				}
			}
			foreach (GameController controller in controllers)
			{
				if (Context.Root.Exists(controller.mFullContextStr) != controller.mCurrentContext)
				{
					lock (sControllers)
					{
						sControllers.Remove(controller.mCurrentContext);
					}
					controller.Dispose();
					continue;
				}
				string own = controller.mFullContextStr.TrimStart('/');
				if (merged.Length == 0 || own == merged || own.StartsWith(merged + ".", StringComparison.Ordinal)
					|| merged.StartsWith(own + ".", StringComparison.Ordinal))
				{
					controller.OnDataMerged();
				}
			}
		}

		/// <summary>
		/// Runs once the controller is made, with its node set.
		/// </summary>
		protected virtual void OnCreated()
		{
		}

		/// <summary>
		/// Runs after the server merged data into the node, into a node under it or above it.
		/// </summary>
		protected virtual void OnDataMerged()
		{
		}

		private static GameController Of(Context node, string id, string path)
		{
			string className;
			if (node == null || !node.TryGetValue(CLASS_KEY, out className))
			{
				return null;
			}
			Type type = ControllerType(className);
			if (type == null)
			{
				return null;
			}
			GameController controller;
			lock (sControllers)
			{
				if (sControllers.TryGetValue(node, out controller) && controller.GetType() == type)
				{
					return controller;
				}
				controller = (GameController)Activator.CreateInstance(type);
				controller.mId = id;
				controller.mFullContextStr = path;
				controller.mCurrentContext = node;
				sControllers.AddOrUpdate(node, controller);
			}
			controller.OnCreated();
			return controller;
		}

		/// <summary>
		/// The controller class of this short name; null when there is none.
		/// </summary>
		private static Type ControllerType(string className)
		{
			lock (sTypes)
			{
				if (sTypes.Count == 0)
				{
					foreach (Type type in typeof(GameController).Assembly.GetTypes())
					{
						if (typeof(GameController).IsAssignableFrom(type) && !type.IsAbstract)
						{
							sTypes[type.Name] = type;
						}
					}
				}
				Type found;
				return sTypes.TryGetValue(className, out found) ? found : null;
			}
		}
	}
}
