/*
 * Tests the store menu, and also supplies the Child path lookup used by the other UI test classes.
 * The constructor loads store pages, category themes and an in-combat message box into the dialog
 * context; SendBase then adds a base whose inCombat flag decides whether the menu may open. The
 * menu is queued from init data built by reflection, sends Store, and fills its rows from the
 * answer together with the market's categories.
 */
using System;
using System.Collections.Generic;
using Game.UIControllers.BuyCoins;
using Lib.Engine.Entity.UI.UIManagement;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The store menu opened through the UI manager from its init data, with the store's answer
	/// sent by the test on a loopback gateway.
	/// </summary>
	public class StoreMenuTests : IDisposable
	{
		readonly TestClient mClient = new TestClient();

		public StoreMenuTests()
		{
			mClient.ServerSends("ctx,dialog,{\"storePages\":{"
				+ "\"coins\":{\"visualType\":\"coinsTheme\",\"prefab\":\"UIAssets/Prefabs/BuyCoins/BuyCoinsDialog.prefab\",\"dialogOpenOverride\":\"BuyCoins\"},"
				+ "\"bp\":{\"visualType\":\"bpTheme\",\"prefab\":\"UIAssets/Prefabs/Platforms/HandheldDevice/Blueprints/Handheld-BlueprintsDialog.prefab\",\"dialogOpenOverride\":\"Blueprints\"}},"
				+ "\"marketCategoryThemes\":{\"coinsTheme\":{\"title\":\"Coins\"},\"bpTheme\":{\"title\":\"Blueprints\"},\"weapons\":{\"title\":\"Weapons\"}},"
				+ "\"messagebox\":{\"buaim\":{\"title\":\"Store\",\"message\":\"Not during combat\",\"buttons\":[{\"id\":\"ok\",\"label\":\"Ok\"}]}}}");
		}

		public void Dispose()
		{
			mClient.Dispose();
		}

		/// <summary>The store menu's init data (an internal class of the client).</summary>
		static DialogInitProperties StoreMenuInitData()
		{
			// The type is looked up by full name in the assembly that holds UIManager and built
			// with its parameterless constructor; if the name is not found, GetType returns null
			// and CreateInstance throws.
			return (DialogInitProperties)Activator.CreateInstance(typeof(UIManager).Assembly.GetType("Game.UIControllers.MultiStoreMenu.StoreMenuInitData"));
		}

		void SendBase(string inCombat)
		{
			// inCombat is spliced into the JSON as is, so it must be a JSON value such as 0 or 1.
			// The market has one category, w, with theme weapons, sort order 2 and hasNew set.
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\",\"inCombat\":" + inCombat + ","
				+ "\"coins\":{\"class\":\"BuyCoinsController\"},"
				+ "\"market\":{\"class\":\"ItemMarketController\",\"cat\":{\"w\":{\"key\":\"weapons\",\"visType\":\"weapons\",\"sortOrder\":2,\"hasNew\":1}}}}}");
		}

		/// <summary>The object at the path of names below the parent.</summary>
		internal static Transform Child(Transform parent, string path)
		{
			// Each name is matched against direct children only, and the first match wins; a
			// missing name fails the test with the name and the parent it was looked for in.
			foreach (string name in path.Split('/'))
			{
				Transform found = null;
				for (int i = 0; i < parent.childCount && found == null; ++i)
				{
					found = parent.GetChild(i).name == name ? parent.GetChild(i) : null;
				}
				Assert.True(found != null, "no " + name + " in " + parent.name);
				parent = found;
			}
			return parent;
		}

		[Fact]
		public void TheMenuFillsFromTheStoreAnswerInSortOrderAndAClickOpensBuyCoins()
		{
			SendBase("0");
			UIManager.Inst.QueueDialog(StoreMenuInitData());
			Transform rows = Child(mClient.Opened("StoreMenu").transform, "1/Table/Rows");
			Assert.Equal("Store", mClient.ReadCommand());

			// bp has sort order 3 and coins has 1; with the market's weapons category at 2, the
			// rows come out Coins, Weapons, Blueprints. Only the weapons row, whose category has
			// hasNew, shows its banner, and the banner reads NEW.
			mClient.ServerSends("ctx,dialog.StoreMenu,{\"storePages\":[{\"type\":\"bp\",\"sortOrder\":3},{\"type\":\"coins\",\"sortOrder\":1}]}");
			mClient.Frames(1);
			List<string> titles = new List<string>();
			List<bool> banners = new List<bool>();
			for (int i = 0; i < rows.childCount; ++i)
			{
				titles.Add(Child(rows.GetChild(i), "Title").GetComponent<UILabel>().text);
				banners.Add(Child(rows.GetChild(i), "SaleBanner").gameObject.activeInHierarchy);
			}
			Assert.Equal(new[] { "Coins", "Weapons", "Blueprints" }, titles);
			Assert.Equal(new[] { false, true, false }, banners);
			Assert.Equal("NEW", Child(rows.GetChild(1), "SaleBanner/Text").GetComponent<UILabel>().text);

			// Pressing the coins row sends CoinStore; the coins controller's bc event then opens
			// Buy Coins, as named by that page's dialogOpenOverride.
			UICamera.FakePress(rows.GetChild(0).position, () => { });
			Assert.Equal("CoinStore", mClient.ReadCommand());
			mClient.ServerSends("evt,coins,bc");
			Assert.IsType<BuyCoinsDialogController>(mClient.Opened("Buy Coins").GetComponent<BuyCoinsDialogController>());
		}

		[Fact]
		public void InCombatTheMenuIsRefusedWithAPopup()
		{
			SendBase("1");
			UIManager.Inst.QueueDialog(StoreMenuInitData());

			// With inCombat set to 1, the buaim message box from the dialog context is shown
			// instead, and the store menu never gets a package.
			Assert.NotNull(mClient.Opened("GenericPopup_buaim"));
			Assert.Null(UIManager.Inst.GetDialogPackageWithTag("StoreMenu"));
		}
	}
}
