using Game.Controllers;
using Lib.Engine.Components.GUI;

namespace Game.Utils
{
	/// <summary>
	/// Helpers for the mystery box screens.
	/// </summary>
	public static class MysteryBoxUtils
	{
		/// <summary>
		/// Fills the table with the box's contents, a row per heading and per item; the optional
		/// title label shows the box's title, and is hidden when it has none.
		/// </summary>
		public static void PopulateItemsTable(MysteryBoxData data, DynamicTaldevexTableComponent table, UILabel optionalTitle)
		{
			if (optionalTitle != null)
			{
				optionalTitle.text = data.Title;
				NGUITools.SetActive(optionalTitle.gameObject, !string.IsNullOrEmpty(data.Title));
			}
			table.AddItems(data.Contents, true);
		}
	}
}
