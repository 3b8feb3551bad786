using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using Lib.Core.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lib.Engine.GameData
{
	/// <summary>
	/// A node of the client's data tree. Paths are dotted keys read from this node; a leading '/'
	/// reads from Root instead. A stored string of the form ">!path" is a link, followed whenever a
	/// path is read or walked: with "type" = ">!/objects.abc", "type.name" reads
	/// "/objects.abc.name". Keyed nodes are ContextMaps, ordered ones ContextLists.
	/// </summary>
	public abstract class Context
	{
		private const string LINK_PREFIX = ">!";
		/// <summary>
		/// Bounds link chains and nested template processing, so a link or a text that refers to
		/// itself ends instead of recursing forever.
		/// </summary>
		private const int MAX_DEPTH = 16;

		private static readonly Context sRoot = new ContextMap();
		private static readonly Context sScratch = new ContextMap();

		private readonly List<string> mKeys = new List<string>();
		private readonly Dictionary<string, object> mEntries = new Dictionary<string, object>();

		/// <summary>
		/// The top of the tree: the string table at "s", server data and dialog state.
		/// </summary>
		public static Context Root
		{
			get { return sRoot; }
		}

		/// <summary>
		/// A node outside the tree for the values a text is processed with ("i0", "s0", ...).
		/// </summary>
		public static Context Scratch
		{
			get { return sScratch; }
		}

		/// <summary>
		/// Stores a value at a path, creating the nodes before its last key; a null value clears
		/// the path.
		/// </summary>
		public object this[string path]
		{
			set
			{
				string key;
				Context parent = (Context)Find(ParentPath(path, out key), true, null, 0);
				parent.SetEntry(key, value);
			}
		}

		/// <summary>
		/// The keys of this node in the order they were added (a copy).
		/// </summary>
		public IEnumerable<string> Keys
		{
			get
			{
				return mKeys.ToArray();
			}
		}

		/// <summary>
		/// The node at a path, created with its missing parents when absent.
		/// </summary>
		public Context Get(string path)
		{
			return Get(path, null);
		}

		/// <summary>
		/// The node at a path; when absent it is made by the factory (a ContextMap when null).
		/// </summary>
		public Context Get(string path, Func<Context> factory)
		{
			return (Context)Find(path, true, factory, 0);
		}

		/// <summary>
		/// The node or value at a path without creating anything; null when absent or when the
		/// path is empty.
		/// </summary>
		public object Exists(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			return Find(path, false, null, 0);
		}

		/// <summary>
		/// Reads a value converted to T (stored "5" reads as int 5); false and default(T) when the
		/// path is absent, holds a node, or does not convert.
		/// </summary>
		public bool TryGetValue<T>(string path, out T value)
		{
			object entry = Exists(path);
			if (entry != null && !(entry is Context) && TryConvert(entry, out value))
			{
				return true;
			}
			value = default(T);
			return false;
		}

		public T GetValueOrElse<T>(string path, T fallback)
		{
			T value;
			return TryGetValue(path, out value) ? value : fallback;
		}

		/// <summary>
		/// Whether the value at a path reads as the text "1" or "true" (stored 1 and true do);
		/// false when it is absent, holds a node or is anything else.
		/// </summary>
		public bool IsFlagSet(string path)
		{
			string value = GetValueOrElse(path, string.Empty);
			return value == "1" || value == "true";
		}

		/// <summary>
		/// Removes the value or node at a path; absent paths are left alone.
		/// </summary>
		public void ClearData(string path)
		{
			string key;
			Context parent = Find(ParentPath(path, out key), false, null, 0) as Context;
			if (parent != null)
			{
				parent.RemoveEntry(key);
			}
		}

		/// <summary>
		/// The child nodes of this node in key order; links to nodes are followed.
		/// </summary>
		public IEnumerable<Context> GetValueIterator()
		{
			List<Context> children = new List<Context>();
			foreach (string key in mKeys)
			{
				Context child = Follow(mEntries[key], false, 0) as Context;
				if (child != null)
				{
					children.Add(child);
				}
			}
			return children;
		}

		/// <summary>
		/// Appends this node to the builder, one "key: value" line per value and nested nodes
		/// indented by indentStep. A filter keeps only the keys of this node containing it.
		/// </summary>
		public StringBuilder GetDebugString(StringBuilder builder, string indentStep, string indent, string filter)
		{
			foreach (string key in mKeys)
			{
				if (filter != null && key.IndexOf(filter, StringComparison.Ordinal) < 0)
				{
					continue;
				}
				object entry = mEntries[key];
				Context child = entry as Context;
				if (child == null)
				{
					builder.Append(indent).Append(key).Append(": ").Append(ToText(entry)).Append('\n');
					continue;
				}
				bool isList = child is ContextList;
				builder.Append(indent).Append(key).Append(isList ? " [\n" : " {\n");
				child.GetDebugString(builder, indentStep, indent + indentStep, null);
				builder.Append(indent).Append(isList ? "]\n" : "}\n");
			}
			return builder;
		}

		/// <summary>
		/// Fills a template: "[path]" inserts the value at the path read from this node ("[/s.key]"
		/// reads the string table), the inserted text is processed again against this node, and a
		/// ":U" suffix upper-cases it, ":L" writes a level as a Roman numeral. A key with no value
		/// inserts nothing; other text is kept.
		/// </summary>
		public string Process(string text)
		{
			return Process(text, 0);
		}

		/// <summary>
		/// Merges a JSON object into this node: objects merge into child nodes, arrays replace the
		/// key with a ContextList, scalars are stored as values and null clears the key.
		/// </summary>
		public void LoadJson(string json)
		{
			JObject data;
			using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
			{
				reader.DateParseHandling = DateParseHandling.None;
				data = JObject.Load(reader);
			}
			Merge(data);
		}

		/// <summary>
		/// Adds a child node under a key; the list version turns "NEW" into the next index.
		/// </summary>
		protected virtual Context AddChild(string key, Context child)
		{
			if (child == null)
			{
				child = new ContextMap();
			}
			SetEntry(key, child);
			return child;
		}

		protected object GetEntry(string key)
		{
			object entry;
			return mEntries.TryGetValue(key, out entry) ? entry : null;
		}

		private void SetEntry(string key, object value)
		{
			if (value == null)
			{
				RemoveEntry(key);
				return;
			}
			if (!mEntries.ContainsKey(key))
			{
				mKeys.Add(key);
			}
			mEntries[key] = value;
		}

		private void RemoveEntry(string key)
		{
			if (mEntries.Remove(key))
			{
				mKeys.Remove(key);
			}
		}

		/// <summary>
		/// Walks a path from this node. When creating, missing keys (and keys holding plain
		/// values) get new nodes, the last one from the factory.
		/// </summary>
		private object Find(string path, bool create, Func<Context> factory, int depth)
		{
			Context node = this;
			if (path.Length > 0 && path[0] == '/')
			{
				node = sRoot;
				path = path.Substring(1);
			}
			if (path.Length == 0)
			{
				return node;
			}

			string[] keys = path.Split('.');
			object entry = null;
			for (int i = 0; i < keys.Length; ++i)
			{
				bool last = i == keys.Length - 1;
				entry = node.Follow(node.GetEntry(keys[i]), create, depth);
				if (create && !(entry is Context))
				{
					entry = node.AddChild(keys[i], last && factory != null ? factory() : null);
				}
				if (last)
				{
					break;
				}
				node = entry as Context;
				if (node == null)
				{
					return null;
				}
			}
			return entry;
		}

		/// <summary>
		/// Resolves a link against this node, the node holding it; other entries are returned
		/// as they are.
		/// </summary>
		private object Follow(object entry, bool create, int depth)
		{
			string link = entry as string;
			if (link == null || !link.StartsWith(LINK_PREFIX, StringComparison.Ordinal))
			{
				return entry;
			}
			if (depth >= MAX_DEPTH)
			{
				return null;
			}
			return Find(link.Substring(LINK_PREFIX.Length), create, null, depth + 1);
		}

		/// <summary>
		/// Splits "a.b.c" into "a.b" and "c"; "/c" gives "/" and "c".
		/// </summary>
		private static string ParentPath(string path, out string key)
		{
			int dot = path.LastIndexOf('.');
			if (dot >= 0)
			{
				key = path.Substring(dot + 1);
				return path.Substring(0, dot);
			}
			if (path.Length > 0 && path[0] == '/')
			{
				key = path.Substring(1);
				return "/";
			}
			key = path;
			return string.Empty;
		}

		private string Process(string text, int depth)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			int open = text.IndexOf('[');
			if (open < 0)
			{
				return text;
			}

			StringBuilder builder = new StringBuilder(text.Length);
			int pos = 0;
			while (open >= 0)
			{
				int close = text.IndexOf(']', open + 1);
				if (close < 0)
				{
					break;
				}
				builder.Append(text, pos, open - pos);
				builder.Append(Insert(text.Substring(open + 1, close - open - 1), depth));
				pos = close + 1;
				open = text.IndexOf('[', pos);
			}
			builder.Append(text, pos, text.Length - pos);
			return builder.ToString();
		}

		private string Insert(string key, int depth)
		{
			char format = '\0';
			if (key.Length > 2 && key[key.Length - 2] == ':')
			{
				format = key[key.Length - 1];
				if (format == 'U' || format == 'L')
				{
					key = key.Substring(0, key.Length - 2);
				}
			}

			string value;
			if (!TryGetValue(key, out value))
			{
				return string.Empty;
			}
			if (depth < MAX_DEPTH)
			{
				value = Process(value, depth + 1);
			}
			if (format == 'U')
			{
				return value.ToUpperInvariant();
			}
			if (format == 'L')
			{
				return StringUtil.FormatRomanNumeralStr(value);
			}
			return value;
		}

		private void Merge(JObject data)
		{
			foreach (JProperty property in data.Properties())
			{
				Context child = GetEntry(property.Name) as Context;
				if (property.Value.Type == JTokenType.Object && child != null)
				{
					child.Merge((JObject)property.Value);
				}
				else
				{
					SetEntry(property.Name, FromToken(property.Value));
				}
			}
		}

		private static object FromToken(JToken token)
		{
			switch (token.Type)
			{
			case JTokenType.Object:
				ContextMap map = new ContextMap();
				map.Merge((JObject)token);
				return map;
			case JTokenType.Array:
				ContextList list = new ContextList();
				JArray array = (JArray)token;
				for (int i = 0; i < array.Count; ++i)
				{
					list.SetEntry(i.ToString(CultureInfo.InvariantCulture), FromToken(array[i]));
				}
				return list;
			case JTokenType.Null:
				return null;
			default:
				return ((JValue)token).Value;
			}
		}

		private static bool TryConvert<T>(object raw, out T value)
		{
			if (raw is T)
			{
				value = (T)raw;
				return true;
			}
			try
			{
				if (typeof(T) == typeof(string))
				{
					value = (T)(object)ToText(raw);
				}
				else
				{
					value = (T)Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture);
				}
				return true;
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				value = default(T);
				return false;
			}
		}

		/// <summary>
		/// Values as text the way JSON writes them: invariant numbers, "true"/"false".
		/// </summary>
		private static string ToText(object value)
		{
			if (value is bool)
			{
				return (bool)value ? "true" : "false";
			}
			IFormattable formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}
	}
}
