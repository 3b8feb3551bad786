/*
 * Table row for one store page. On creation it binds to the page's context path and shows the sale
 * banner, with its processed text, when the data asks for it. Clicks are forwarded to the owning
 * table, and the info button reads the title and description stored under the bound path.
 */
using UnityEngine;
using Lib.Engine.Components.GUI;
using Lib.Engine.GameData;
using Lib.Core;
using Assets.Game.Src.Game.UIControllers;

namespace Game.UIControllers.MultiStoreMenu {

	internal class StorePageItem : DynamicTaldevexTableItem {
		[SerializeField]
		private GameObject m_SaleBanner;

		[SerializeField]
		private UILabel m_SaleBannerText;
		
		public StorePageItemData PageData {
			get { return (StorePageItemData)Data; }
		}

		protected override void OnCreate() {
			mPathComponent.Path = PageData.ContextPath;

			if (m_SaleBanner != null) {
				m_SaleBanner.SetActive(PageData.DisplaySaleBanner);

				if (!string.IsNullOrEmpty(PageData.DisplaySaleBannerText) && m_SaleBannerText != null) {
					m_SaleBannerText.text = Context.Scratch.Process(PageData.DisplaySaleBannerText);
				}
			}

			base.OnCreate();
		}

		public void OnStorePageClick() {
			mTable.OnItemClicked(Data, mPathComponent.Path);
		}

		public void OnInfoClick() {
			string description = Context.Scratch.Process(Context.Root.GetValueOrElse(mPathComponent.FullContextPath + ".description", string.Empty));
			string title = Context.Scratch.Process(Context.Root.GetValueOrElse(mPathComponent.FullContextPath + ".title", string.Empty));

			// A popup appears when the page has a dialog tag or a non-empty description, so a
			// tagged page without a description shows its title over empty text.
			if (!string.IsNullOrEmpty(PageData.DialogTag) || !string.IsNullOrEmpty(description)) {
				GameEventManager.Inst.AddPopupDialog("StorePageInfo", title, description, GenericPopupDialogController.OkButtonSetup(GenericPopupDialogController.ButtonType.GenBlue), null);
			}
		}
	}
}
