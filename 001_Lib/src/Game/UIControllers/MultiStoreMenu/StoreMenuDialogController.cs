/*
 * Builds the store menu dialog. On init it marks the dialog context invalid, subscribes to
 * store-ready and table-selection events, and asks the base comms to send the store. When the
 * store arrives, the dialog is made valid and the table is filled once. It gets static pages read
 * from /dialog.storePages and one page per item market category, merged and ordered by sort order.
 * An optional scroll or open target from the init data is applied afterwards. Selecting a page, by
 * click or by open target, goes through StorePageItemSelected, which picks the dialog to queue
 * from the page's open override.
 */
using Lib.Core;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Components.GUI;
using Lib.Engine.Components;
using Lib.Engine.GameData;
using Lib.Engine.Entity.UI.UIManagement;
using System;
using System.Collections.Generic;
using Game.Controllers;
using Game.UIControllers.Blueprints;
using Game.UIControllers.ItemMarket;
using Game.UIControllers.ItemMarket.InitData;
using Game.Entity;
using UnityEngine;
using Assets.Game.Src.Game.UIControllers;

namespace Game.UIControllers.MultiStoreMenu {
	internal class StoreMenuDialogController : StoreFlowDialogController, IPropertyInitialisableDialog<StoreMenuInitData> {

		[SerializeField]
		private DynamicTaldevexTableComponent m_StoreTable;

		[SerializeField]
		private ContextPathComponent m_PathComponent;

		protected override string DialogTag { get { return "StoreMenu"; } }

		/// <summary>
		/// Context under the path component's full path; it is only set when m_PathComponent is
		/// assigned, and the table-filling code reads from it.
		/// </summary>
		private Context mDialogContext;

		private StoreMenuInitData mInitData;
		private static Lib.Core.Logging.Logger log = Log.GetLoggerForClass(typeof(StoreMenuDialogController));

		/// <summary>
		/// True between the store request and the first store-ready event, so the table is filled
		/// once per request. It stays false when BaseComms is null, and then store-ready only
		/// validates the dialog.
		/// </summary>
		private bool mWaitingForStoreReady;

		public void InitDialog(StoreMenuInitData data) {
			if (m_PathComponent != null) {
				m_PathComponent.Path = "/dialog.StoreMenu";
				mDialogContext = Lib.Engine.GameData.Context.Root.Get(m_PathComponent.FullContextPath);
				// Zero keeps the dialog from appearing until HandleOnStoreReady sets it to 1.
				mDialogContext["isValid"] = 0;
				mDialogContext["requiresAmber"] = 0;
			}

			mInitData = data;

			// Subscribing before the store request means a ready event raised during the request
			// is still handled.
			RegisterEvents();

			//request store to display store contents
			if (RootView.Inst.BaseComms != null) {
				RootView.Inst.BaseComms.Store();
				mWaitingForStoreReady = true;
			}
		}

		protected override void OnTaldevexDestroy() {
			UnregisterEvents();
			base.OnTaldevexDestroy();
		}

		private void RegisterEvents() {
			// Removing first keeps a repeated InitDialog from subscribing the handlers twice.
			UnregisterEvents();

			RootView.Inst.OnStoreReady += HandleOnStoreReady;

			//when any items of the taldevex table are selected handle separately, regardless of the type of item selected
			if (m_StoreTable != null) {
				m_StoreTable.OnItemSelected += HandleOnItemSelected;
			}
		}

		private void UnregisterEvents() {
			RootView.Inst.OnStoreReady -= HandleOnStoreReady;

			if (m_StoreTable != null) {
				m_StoreTable.OnItemSelected -= HandleOnItemSelected;
			}
		}

		private void HandleOnStoreReady() {
			//when the store has been received - make it valid so that the dialog appears.
			if (m_PathComponent != null) {
				mDialogContext["isValid"] = 1;
			}

			if (mWaitingForStoreReady) {
				AddEntriesToTaldevexTable();
				mWaitingForStoreReady = false;
			}
		}

		private void AddEntriesToTaldevexTable() {
			List<StorePageItemData> pageItems = new List<StorePageItemData>();

			//add in the store pages defined in streamable context
			ContextList storePages = mDialogContext.Exists("storePages") as ContextList;
			// Each static entry names a type, whose definition is looked up at
			// /dialog.storePages.<type>. It is kept only when both visualType and prefab are
			// non-empty. For example, visualType "gold" gives the theme path
			// /dialog.marketCategoryThemes.gold.
			if (storePages != null) {
				foreach (Context item in storePages.GetValueIterator()) {
					string typeName = item.GetValueOrElse("type", string.Empty);
					Context page = Context.Root.Exists(string.Concat("/dialog.storePages.", typeName)) as Context;
					if (page != null) {
						string visualType = string.Empty;
						string prefab = string.Empty;
						if (page.TryGetValue("visualType", out visualType) && !string.IsNullOrEmpty(visualType) &&
						    page.TryGetValue("prefab", out prefab) && !string.IsNullOrEmpty(prefab)) {
							string themePath = string.Concat("/dialog.marketCategoryThemes.",visualType);
							
							// Entries with no sortOrder get Int32.MaxValue and sort after every
							// numbered page.
							int sortOrder = item.GetValueOrElse("sortOrder", Int32.MaxValue);
							
							string dialogTag = page.GetValueOrElse("dialogTag", string.Empty);
							bool requiresAmber = page.GetValueOrElse("requiresAmber", 0) == 1;

							//any overriding dialog launch (i.e. buy coins view)
							string dialogOpenOverride = page.GetValueOrElse("dialogOpenOverride", string.Empty);
							string pageItemType = item.GetValueOrElse("type", string.Empty);

							StorePageItemData pageData = new StorePageItemData(pageItemType, themePath, prefab, string.Empty, sortOrder, false, string.Empty, dialogTag, requiresAmber, dialogOpenOverride);
							pageItems.Add(pageData);
						}
					}
				}
			}
			
			//add in the markets that are defined in base context
			if (RootView.Inst.BaseControl.ItemMarket != null) {
				// Market categories always open the item market with the shared prefab, using the
				// category key as both type and market category, with amber required. Only
				// categories with a non-empty visType are added.
				ContextMap cat = RootView.Inst.BaseControl.ItemMarket.CurrentContext.Exists("cat") as ContextMap;
				if (cat != null) {
					foreach (string key in cat.Keys) {
						Context pageItem = cat.Get(key);
						string visType = string.Empty;
						if (pageItem.TryGetValue("visType", out visType) && !string.IsNullOrEmpty(visType)) {
							string themePath = string.Concat("/dialog.marketCategoryThemes.", visType);
							string marketCategoryKey = pageItem.GetValueOrElse("key", string.Empty);
							int sortOrder = pageItem.GetValueOrElse("sortOrder", Int32.MaxValue);
							
							//whether or not to display the "NEW!" banner for recently updated categories in the market 
							bool hasNew = pageItem.GetValueOrElse("hasNew", 0) == 1;

							StorePageItemData pageData = new StorePageItemData(marketCategoryKey, themePath, "GameAssets/UI/Prefabs/Desktop/ItemMarketV2/ItemMarket-Dialog.prefab", marketCategoryKey, sortOrder, hasNew, "[/s.store_new_content:U]", "MarketItem", true, "ItemMarket");

							pageItems.Add(pageData);
						}
						
					}
				}
			}
			
			// List.Sort is not stable, so pages with equal sort order have no guaranteed relative
			// order.
			pageItems.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
			m_StoreTable.AddItems(pageItems, false);
			m_StoreTable.OnDataUpdated(true);
			
			PerformDialogInitialisationOperations(pageItems);
		}

		private void PerformDialogInitialisationOperations(List<StorePageItemData> pageItems) {
			// A scroll target takes precedence; an open target is only used when no scroll target
			// is set. Targets are matched against each page's Type, and an unmatched target (index
			// -1) does nothing.
			if (!string.IsNullOrEmpty(mInitData.ScrollTarget)) {
				int contextTargetIndex = pageItems.FindIndex(item => item.Type.Equals(mInitData.ScrollTarget));

				//scroll and centre on any valid target
				if(contextTargetIndex >= 0) {
					m_StoreTable.JumpToItem(contextTargetIndex, DynamicTaldevexTableComponent.Alignment.CENTRE);
				}
			} else if (!string.IsNullOrEmpty(mInitData.OpenTarget)) {
				int contextTargetIndex = pageItems.FindIndex(item => item.Type.Equals(mInitData.OpenTarget));

				if(contextTargetIndex >= 0) {
					StorePageItemSelected(pageItems[contextTargetIndex]);
				}
			}
		}

		private void HandleOnItemSelected(object itemData, string path) {
			StorePageItemData pageData = itemData as StorePageItemData;

			if (pageData != null) {
				StorePageItemSelected(pageData);
			} else {
				log.Remote("ERROR.StoreMenuDialogController.HandleOnItemSelected", "Item Data passed to this function was not the expected type: ", (itemData == null ? "NULL" : itemData.GetType().Name));
			}
		}

		private void StorePageItemSelected(StorePageItemData data) {
			// Records the selected page's amber requirement in the shared store menu context
			// before any dialog is queued.
			Context storeContext = Context.Root.Exists("/dialog.StoreMenu") as Context;

			if (storeContext != null) {
				storeContext["requiresAmber"] = data.RequiresAmber ? 1 : 0;
			}

			// The open override decides the dialog. BuyCoins and Blueprints ignore the page's tag
			// and prefab, and ItemMarket passes the page's market category. Any other value,
			// including empty, queues the page's own dialog tag and prefab.
			switch (data.DialogOpenOverride) {
			case "BuyCoins": {
				Singleton<GameEventManager>.Inst.OpenBuyCoinsDialog();
				break;
			}

			case "Blueprints": {

				DynamicBlueprintsDialog.BlueprintsInitData blueprintsInitData =
					new DynamicBlueprintsDialog.BlueprintsInitData();

				UIManager.Inst.QueueDialog(blueprintsInitData);
				break;
			}

			case "ItemMarket":

				ItemMarketInitData itemMarketInitData = new ItemMarketInitData
				{
					MarketLink = data.MarketCategory,
					ShowProprietor = false
				};

				UIManager.Inst.QueueDialog(itemMarketInitData);
				break;

			default: {
				UIManager.Inst.QueueDialog(data.DialogTag, data.Prefab, Call<GameObject>.EmptyCall, 50, 0);
				break;
			}
		}
	}
}
}
