/*
 * Checks how a chat row shows each kind of message and what its buttons do. The constructor clears
 * the last test's state, stores a base record in the shared data context, starts a Game object and
 * builds a list with a scroll view and a ChatUIController. It then asks DataManager for the row
 * prefab. The prefab comes back through a callback, so mPrefab is set only by the frames run after
 * the request, and MakeRow depends on it. Dispose clears the instances data again so no test sees
 * another's records.
 */
using System;
using System.Collections.Generic;
using Game.Entity;
using Game.UIControllers.ChatDialog;
using Game.UIControllers.ChatDialog.Components;
using Game.UIControllers.ChatDialog.Data;
using Lib.Core.Data;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Chat rows made as the chat list makes them: from their prefab under a list on the UI root,
	/// then Init and SetData; their labels read and their buttons pressed at their screen points.
	/// The base is in sector 1234 and the player is the settings' USER_ID "1".
	/// </summary>
	public class ChatRowTests : IDisposable
	{
		const string RowPrefab = "UIAssets/Prefabs/Chat/ChatRow.prefab";

		readonly GameObject mList;
		readonly ChatUIController mChat;
		/// <summary>
		/// Each row's OnIgnoreUser handler adds an "id flag" string here, in the order the events
		/// are raised, so a test can compare the whole sequence.
		/// </summary>
		readonly List<string> mIgnoreEvents = new List<string>();
		/// <summary>
		/// Sender of most test lines. Its id "42" is the key later put in the ignored list, and
		/// "ORB" appears as "(ORB)" before the name.
		/// </summary>
		readonly ChatPlayerInfo mVega = new ChatPlayerInfo("42", "Vega", "ORB");
		GameObject mPrefab;

		public ChatRowTests()
		{
			PlayerLoop.Reset();
			TestClient.Renew<UIManager>();
			TestClient.Renew<Scheduler>();
			Context.Root.ClearData("instances");
			// Sector 1234 is the base's own sector, so links such as 1234,56,7 point inside it.
			// One test moves the base to 999 after making its row.
			Context.Root.Get("instances.base").LoadJson("{\"class\":\"BaseController\",\"sector\":1234}");
			new GameObject("Game").AddComponent<Game.Game>();
			Frames(1);
			mList = new GameObject("ChatList");
			mList.transform.SetParent(UIManager.Inst.UIRoot.transform, false);
			mList.transform.localPosition = new Vector3(500.0f, 400.0f, 0.0f);
			mList.AddComponent<UIScrollView>();
			mChat = mList.AddComponent<ChatUIController>();
			DataManager.Inst.Load(RowPrefab, Call<object>.Make(prefab => mPrefab = (GameObject)prefab), null);
			Frames(2);
		}

		public void Dispose()
		{
			Context.Root.ClearData("instances");
			PlayerLoop.Reset();
		}

		static void Frames(int count)
		{
			PlayerLoop.Run(TestClient.FrameSeconds, count);
		}

		ChatRowController MakeRow(ChatMessageInfo message, ChatChannelType channel)
		{
			ChatRowController row = NGUITools.AddChild(mList, mPrefab).GetComponent<ChatRowController>();
			row.Init(mChat, mList.GetComponent<UIScrollView>());
			row.OnIgnoreUser += (player, ignore) => mIgnoreEvents.Add(player.Id + " " + ignore);
			row.SetData(message, channel);
			return row;
		}

		static GameObject Child(ChatRowController row, string name)
		{
			// Only the row's direct children are searched, by exact name. A missing name gives
			// null, and Label or Press then throw.
			for (int i = 0; i < row.transform.childCount; ++i)
			{
				if (row.transform.GetChild(i).name == name)
				{
					return row.transform.GetChild(i).gameObject;
				}
			}
			return null;
		}

		static UILabel Label(ChatRowController row, string name)
		{
			return Child(row, name).GetComponent<UILabel>();
		}

		static void Press(ChatRowController row, string name)
		{
			UICamera.FakePress(Child(row, name).transform.position, () => { });
		}

		[Fact]
		public void AChatLineShowsTheSenderInlineAndGoesToItsFirstMapLink()
		{
			ChatRowController row = MakeRow(new ChatMessageInfo(ChatMessageType.Chat, mVega, "meet at 1234,56,7 not 1234,1,1", false, false), ChatChannelType.Sector);

			// Of the two locations only the first, 1234,56,7, gets the [00ccff][u] link markup;
			// 1234,1,1 stays plain. The sender part "(ORB) Vega" is wrapped in [ffcc00]...[-].
			Assert.Equal("[ffcc00](ORB) Vega[-] meet at [00ccff][u]1234,56,7[/u][-] not 1234,1,1", Label(row, "Body").text);
			Assert.Equal(mChat.ChatMessageColour, Label(row, "Body").color);
			Assert.Equal("chat_sector", Child(row, "RoomIcon").GetComponent<UISprite>().spriteName);
			Assert.False(Label(row, "SysMessage").enabled);
			// A chat line is 48 high, while the system line in the last test is 24.
			Assert.Equal(48.0f, row.Height);

			Press(row, "Body");
			Assert.Equal(RootView.ViewType.Sector, RootView.Inst.CurrentViewType);
		}

		[Fact]
		public void TheIgnoreButtonsRaiseTheEventAndFollowTheIgnoreList()
		{
			// With the last flag true, the body takes PrivateMessageColour instead of
			// ChatMessageColour.
			ChatRowController row = MakeRow(new ChatMessageInfo(ChatMessageType.Chat, mVega, "hello", false, true), ChatChannelType.Planet);
			Assert.Equal(mChat.PrivateMessageColour, Label(row, "Body").color);
			Assert.False(Child(row, "UnignoreButton").activeSelf);

			Press(row, "IgnoreButton");
			// After "42" is put in the ignored list, the call to UpdateIgnoreButtonState hides the
			// Ignore button. The Unignore press then raises the second event.
			Context.Root.Get("instances.chat").LoadJson("{\"ignored\":{\"42\":1}}");
			row.UpdateIgnoreButtonState();
			Assert.False(Child(row, "IgnoreButton").activeSelf);
			Press(row, "UnignoreButton");

			// Ignore raises (42, true) and Unignore raises (42, false), each once and in that
			// order.
			Assert.Equal(new[] { "42 True", "42 False" }, mIgnoreEvents);
		}

		[Fact]
		public void ALinkToASectorTheBaseLeftShowsTheInvalidSectorPopup()
		{
			ChatRowController row = MakeRow(new ChatMessageInfo(ChatMessageType.Chat, mVega, "1234,5,6", false, false), ChatChannelType.Sector);
			// The base moves to sector 999 after the row is made, so at press time the link
			// 1234,5,6 leads outside it. The view stays Base, and the frames that follow let the
			// INVALID_SECTOR popup appear.
			Context.Root.Get("instances.base").LoadJson("{\"sector\":999}");

			Press(row, "Body");
			Frames(3);

			Assert.Equal(RootView.ViewType.Base, RootView.Inst.CurrentViewType);
			Assert.True(UIManager.Inst.DialogPackageWithTagExists("GenericPopup_INVALID_SECTOR"));
			List<string> texts = new List<string>();
			// The first active popup under the UI root. Its active labels are read in hierarchy
			// order: title, message, then button.
			GameObject popup = UIManager.Inst.UIRoot.GetComponentsInChildren<Game.GenericPopupDialogController>(false)[0].gameObject;
			foreach (UILabel label in popup.GetComponentsInChildren<UILabel>(false))
			{
				texts.Add(label.text);
			}
			Assert.Equal(new[] { "Notice", "That location is not in your sector.", "OK" }, texts);
		}

		[Fact]
		public void AnAnnouncementHasNoSenderNorIgnoreButtons()
		{
			// A null sender with the fourth flag true makes an announcement. It gets the "Message
			// of the day: " prefix and no room icon.
			ChatRowController row = MakeRow(new ChatMessageInfo(ChatMessageType.Chat, null, "Welcome", true, false), ChatChannelType.Alliance);

			Assert.Equal("Message of the day: Welcome", Label(row, "Body").text);
			Assert.Equal(mChat.AnnouncementMessageColour, Label(row, "Body").color);
			Assert.False(Child(row, "IgnoreButton").activeSelf);
			Assert.False(Child(row, "IgnoreBorder").activeSelf);
			Assert.False(Child(row, "RoomIcon").GetComponent<UISprite>().enabled);
		}

		[Fact]
		public void ASystemPlayerLineShowsItsOwnLabelWithTheIgnoreButton()
		{
			ChatRowController row = MakeRow(new ChatMessageInfo(ChatMessageType.SystemPlayerLine, mVega, "Vega joined", false, false), ChatChannelType.Group);

			Assert.Equal("Vega joined", Label(row, "SysMsgWithButton").text);
			Assert.Equal(mChat.GetColorForSystemMessage(ChatMessageType.SystemPlayerLine), Label(row, "SysMsgWithButton").color);
			Assert.False(Label(row, "Body").enabled);
			Assert.True(Child(row, "IgnoreButton").activeSelf);
			Assert.Equal(24.0f, row.Height);
		}
	}
}
