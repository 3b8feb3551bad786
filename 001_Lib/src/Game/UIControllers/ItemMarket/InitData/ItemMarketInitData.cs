using Lib.Engine.Entity.UI.UIManagement;

namespace Game.UIControllers.ItemMarket.InitData
{
	/// <summary>
	/// Opens the item market ("ItemMarket", UIAssets/Prefabs/ItemMarket/ItemMarketDialog.prefab) on
	/// a category.
	/// </summary>
	public class ItemMarketInitData : DialogInitProperties
	{
		/// <summary>
		/// The "key" of the category to show, one of the item market's "cat".
		/// </summary>
		public string MarketLink { get; set; }

		/// <summary>
		/// Whether the market's proprietor is shown.
		/// </summary>
		public bool ShowProprietor { get; set; }

		/// <summary>
		/// Over the store menu that opens it, as the menu's own pages open.
		/// </summary>
		public override int SubPriority
		{
			get { return 0; }
		}
	}
}
