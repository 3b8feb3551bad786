using System.Globalization;

namespace Lib.Engine.GameData
{
	/// <summary>
	/// An ordered node whose elements are keyed "0", "1", ...: JSON arrays load into it, and
	/// getting the key "NEW" appends an element and returns it.
	/// </summary>
	public class ContextList : Context
	{
		private const string NEW_KEY = "NEW";

		protected override Context AddChild(string key, Context child)
		{
			if (key == NEW_KEY)
			{
				int index = 0;
				while (GetEntry(index.ToString(CultureInfo.InvariantCulture)) != null)
				{
					++index;
				}
				key = index.ToString(CultureInfo.InvariantCulture);
			}
			return base.AddChild(key, child);
		}
	}
}
