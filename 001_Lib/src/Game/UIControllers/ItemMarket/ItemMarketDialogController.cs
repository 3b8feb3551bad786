using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.ItemMarket.InitData;
using Lib.Engine.Components;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.ItemMarket
{
	/// <summary>
	/// The item market, opened on a category of the base's item market: its context path is bound
	/// to that category's node.
	/// </summary>
	public class ItemMarketDialogController : DialogController, IPropertyInitialisableDialog<ItemMarketInitData>
	{
		[SerializeField]
		private ContextPathComponent m_CategoryPath;

		[SerializeField]
		private GameObject m_Proprietor;

		public void InitDialog(ItemMarketInitData data)
		{
			NGUITools.SetActive(m_Proprietor, data.ShowProprietor);

			ItemMarketController market = RootView.Inst.BaseControl == null ? null : RootView.Inst.BaseControl.ItemMarket;
			Context categories = market == null ? null : market.CurrentContext.Exists("cat") as Context;
			if (categories == null)
			{
				return;
			}
			foreach (string key in categories.Keys)
			{
				if (categories.GetValueOrElse(key + ".key", string.Empty) == data.MarketLink)
				{
					m_CategoryPath.Path = market.FullContextStr + ".cat." + key;
					return;
				}
			}
		}
	}
}
