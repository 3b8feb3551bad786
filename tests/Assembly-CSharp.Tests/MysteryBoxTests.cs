/*
 * Drives the mystery box info popup and the open-all popup from start to finish. Each test feeds
 * the client game objects and a base through TestClient, opens a screen through UIManager or
 * GameEventManager, reads the command the client sends back, then sends the server's reply and
 * checks the labels after a frame. The constructor loads four object definitions into the objects
 * context, and Dispose clears them, so every test starts from the same catalogue. Children are
 * found by name path with StoreMenuTests.Child, and the info popup is always opened on box b1,
 * which is typed as box_gold.
 */
using System;
using System.Collections.Generic;
using Assets.Game.Src.Game.UIControllers;
using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.MysteryBox;
using Lib.Core.Process;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The mystery box screens opened through the UI manager, with the server's answers sent by
	/// the test on a loopback gateway.
	/// </summary>
	public class MysteryBoxTests : IDisposable
	{
		const string InfoPrefab = "UIAssets/Prefabs/MysteryBox/MysteryBoxInfoPopup.prefab";
		/// <summary>
		/// Seconds the open-all popup waits for an answer: OpenAllClosesWhenNoAnswerComesInTime
		/// expects the popup to be there one second before this and gone one second after.
		/// </summary>
		const float WaitSeconds = 30f;

		readonly TestClient mClient = new TestClient();

		public MysteryBoxTests()
		{
			// The definitions differ on purpose: box_gold has no rarity or sort order, box_small
			// and coins have rarity 1 with sort orders 2 and 5, and gem has rarity 3 and no sort
			// order. The open-all test's expected order Gem, Small box, Coins follows from these
			// values.
			mClient.ServerSends("ctx,objects,{"
				+ "\"box_gold\":{\"type\":\"box_gold\",\"tag\":\"MysteryBox\",\"name\":\"Gold box\"},"
				+ "\"box_small\":{\"type\":\"box_small\",\"tag\":\"MysteryBox\",\"name\":\"Small box\",\"nameAndLevel\":\"Small box\",\"rarity\":1,\"invCategoryData\":{\"sortOrder\":2}},"
				+ "\"coins\":{\"type\":\"coins\",\"tag\":\"Resource\",\"name\":\"Coins\",\"nameAndLevel\":\"Coins\",\"rarity\":1,\"invCategoryData\":{\"sortOrder\":5}},"
				+ "\"gem\":{\"type\":\"gem\",\"tag\":\"Item\",\"name\":\"Gem\",\"rarity\":3}}");
		}

		public void Dispose()
		{
			mClient.Dispose();
			// The objects node lives in Context.Root rather than in the client, so it is cleared
			// here for the next test's constructor to start from an empty catalogue.
			Context.Root.ClearData("objects");
		}

		/// <summary>
		/// The boxes text is spliced in right after the class member, so it must be empty or start
		/// with a comma, as TwoBoxes does.
		/// </summary>
		void SendBase(string boxes)
		{
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\"" + boxes + "}}");
		}

		/// <summary>
		/// Two box controllers, b1 of type box_gold and b2 of type box_small; the open-all loading
		/// label is expected to count both.
		/// </summary>
		const string TwoBoxes = ",\"b1\":{\"class\":\"MysteryBoxController\",\"type\":\">!/objects.box_gold\"},"
			+ "\"b2\":{\"class\":\"MysteryBoxController\",\"type\":\">!/objects.box_small\"}";

		/// <summary>
		/// Reads the label at the given path in every row, in child order; a row without that path
		/// fails the test through the assertion in StoreMenuTests.Child.
		/// </summary>
		static List<string> Labels(Transform rows, string label)
		{
			List<string> texts = new List<string>();
			for (int i = 0; i < rows.childCount; ++i)
			{
				texts.Add(StoreMenuTests.Child(rows.GetChild(i), label).GetComponent<UILabel>().text);
			}
			return texts;
		}

		/// <summary>
		/// Sends the base with its two boxes and opens the info popup on the gold one.
		/// </summary>
		Transform OpenInfoPopupOnTheGoldBox()
		{
			SendBase(TwoBoxes);
			// b1 is looked up only after SendBase, so the popup's load callback initialises it
			// with the controller built from that message, with an empty second argument.
			MysteryBoxController box = RootView.Inst.BaseControl.FindObj<MysteryBoxController>("b1");
			UIManager.Inst.QueueDialog("MysteryBoxInfo", InfoPrefab, Call<GameObject>.Make(dialog => dialog.GetComponent<MysteryBoxInfoPopup>().Init(box, string.Empty)), 40, 0);
			return mClient.Opened("MysteryBoxInfo").transform;
		}

		[Fact]
		public void TheInfoPopupFillsWhenItsBoxInfoArrivesAndIgnoresAnotherBoxs()
		{
			Transform popup = OpenInfoPopupOnTheGoldBox();
			Transform rows = StoreMenuTests.Child(popup, "Contents/List/Table/Rows");
			// The popup asks for its own box's info as soon as it opens, and its Open button is
			// shown.
			Assert.Equal("RequestMysteryBoxInfo,box_gold", mClient.ReadCommand());
			Assert.True(StoreMenuTests.Child(popup, "Open").gameObject.activeSelf);

			// An answer stored under box_small's key: the gold box's popup must not react, leaving
			// no rows and the loading indicator shown.
			mClient.ServerSends("ctx,instances.base.mysteryBoxInfo.box_small,{\"contents\":[{\"path\":\"objects.coins\",\"itemType\":\"Coins\",\"max\":10}]}");
			Assert.Equal(0, rows.childCount);
			Assert.True(StoreMenuTests.Child(popup, "Contents/Loading").gameObject.activeSelf);

			// A bare string in contents becomes a heading row with an empty item name, and each
			// object becomes an item row with an empty heading, kept in the sent order. The coins
			// max of 1500 shows as "Coins\nX 1,500", while the mystery box row shows only its
			// name.
			mClient.ServerSends("ctx,instances.base.mysteryBoxInfo.box_gold,{\"title\":\"Inside\",\"contents\":[\"Always\","
				+ "{\"path\":\"objects.coins\",\"itemType\":\"Coins\",\"max\":1500},{\"path\":\"/objects.box_small\",\"itemType\":\"MysteryBox\",\"max\":1}]}");
			// One frame lets the popup apply the answer before its labels are read.
			mClient.Frames(1);
			Assert.False(StoreMenuTests.Child(popup, "Contents/Loading").gameObject.activeSelf);
			Assert.Equal("Inside", StoreMenuTests.Child(popup, "Contents/List/Title").GetComponent<UILabel>().text);
			Assert.Equal(new[] { "Always", string.Empty, string.Empty }, Labels(rows, "Heading"));
			Assert.Equal(new[] { string.Empty, "Coins\nX 1,500", "Small box" }, Labels(rows, "Item/Name"));
		}

		[Fact]
		public void AFifthRowsInfoOpensTheItemsTextsProcessedAgainstTheItem()
		{
			// laser001 has level 2 and a description holding a [level:L] tag; the expected message
			// "Fires II beams" shows the tag is resolved against this item.
			mClient.ServerSends("ctx,objects,{\"laser001\":{\"type\":\"laser001\",\"name\":\"Laser\",\"level\":\"2\",\"description\":\"Fires [level:L] beams\"}}");
			Transform popup = OpenInfoPopupOnTheGoldBox();
			// Discards the info request the popup sends when it opens.
			mClient.ReadCommand();
			string coins = "{\"path\":\"objects.coins\",\"itemType\":\"Coins\",\"max\":10},";
			// Four coin rows come before the laser, which makes it the fifth row, at child index
			// 4.
			mClient.ServerSends("ctx,instances.base.mysteryBoxInfo.box_gold,{\"contents\":[" + coins + coins + coins + coins
				+ "{\"path\":\"objects.laser001\",\"itemType\":\"Item\",\"max\":1}]}");
			mClient.Frames(1);

			// The press lands 150 units to the right of the fifth row's position. After two frames
			// the info popup is still there, and it is closed before the test waits for
			// GenericPopup_ItemInfo.
			UICamera.FakePress(StoreMenuTests.Child(popup, "Contents/List/Table/Rows").GetChild(4).position + new Vector3(150f, 0f, 0f), () => { });
			mClient.Frames(2);
			Assert.NotNull(TestClient.Dialog("MysteryBoxInfo"));
			UIManager.Inst.CloseDialogWithTag("MysteryBoxInfo");
			GameObject info = mClient.Opened("GenericPopup_ItemInfo");

			Assert.Equal("Fires II beams", StoreMenuTests.Child(info.transform, "Message").GetComponent<UILabel>().text);
		}

		[Fact]
		public void OpenAllListsTheRewardsByRarityThenInventoryOrder()
		{
			SendBase(TwoBoxes);
			GameEventManager.Inst.SpawnOpenAllBoxesPopup();
			Transform popup = mClient.Opened("MysteryUnboxAll").transform;
			// Spawning the popup sends RequestOpenAll and shows a loading label that counts the
			// base's two boxes, with state 0 in the dialog context.
			Assert.Equal("RequestOpenAll", mClient.ReadCommand());
			Assert.Equal("Opening 2 boxes...", StoreMenuTests.Child(popup, "0/Loading").GetComponent<UILabel>().text);
			Assert.Equal(0, Context.Root.GetValueOrElse("/dialog.allBoxesPopup.state", -1));

			// The items are type:count pairs split by semicolons, and the entry bad produces no
			// row, so three items are reported. The rows are sorted by rarity first, putting gem
			// at 3 before the rarity 1 entries, then by sort order, putting box_small at 2 before
			// coins at 5.
			mClient.ServerSends("ctx,instances.base,{\"mysteryBoxesOpened\":{\"success\":2,\"fail\":0,\"items\":\"coins:500;gem:1;bad;box_small:2\"}}");
			mClient.Frames(1);
			// After the answer the state moves to 1 and the result page is shown.
			Assert.Equal(1, Context.Root.GetValueOrElse("/dialog.allBoxesPopup.state", -1));
			Assert.Equal("Opened 2 boxes and received 3 items.", StoreMenuTests.Child(popup, "1/Status").GetComponent<UILabel>().text);
			Assert.Equal(new[] { "Gem x1", "Small box x2", "Coins x500" }, Labels(StoreMenuTests.Child(popup, "1/Table/Rows"), "Name"));
		}

		[Fact]
		public void OpenAllWithNoBoxesCloses()
		{
			// No boxes are sent, so the popup is expected to close by itself once it has loaded.
			SendBase(string.Empty);
			List<string> loaded = new List<string>();
			// The tag-loaded event tells the test when loading is done; one more frame then lets
			// the close take effect.
			UIManager.Inst.OnDialogTagLoaded += loaded.Add;
			GameEventManager.Inst.SpawnOpenAllBoxesPopup();
			mClient.PumpUntil(() => loaded.Contains("MysteryUnboxAll"));
			mClient.Frames(1);

			Assert.Null(UIManager.Inst.GetDialogPackageWithTag("MysteryUnboxAll"));
		}

		[Fact]
		public void OpenAllClosesWhenNoAnswerComesInTime()
		{
			SendBase(TwoBoxes);
			GameEventManager.Inst.SpawnOpenAllBoxesPopup();
			mClient.Opened("MysteryUnboxAll");
			// The cast truncates, so these frames cover at most WaitSeconds minus one second, and
			// the popup must still be open.
			mClient.Frames((int)((WaitSeconds - 1f) / TestClient.FrameSeconds));
			Assert.NotNull(UIManager.Inst.GetDialogPackageWithTag("MysteryUnboxAll"));

			// Two more seconds take the total past WaitSeconds, so the popup must be gone.
			mClient.Frames((int)(2f / TestClient.FrameSeconds));
			Assert.Null(UIManager.Inst.GetDialogPackageWithTag("MysteryUnboxAll"));
		}
	}
}
