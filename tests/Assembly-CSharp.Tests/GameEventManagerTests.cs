/*
 * Sends server lines through a TestClient and checks GameEventManager's effects on the HUD, the
 * feed, dialogs, game data and outgoing commands, reading logged sounds from captured Console
 * output. The constructor seeds a base with lastFeedReadTime 1500, a MissionsController whose M7
 * is done, a BuyCoinsController and a bulk-resource controller. Lines beginning "p," carry a time
 * and a further field before the event, and "pend" marks the end of the first persistent batch.
 */
using System;
using System.IO;
using Game.Entity;
using Game.UIControllers;
using Game.UIControllers.BuyCoins;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Server event lines from a loopback gateway, routed to GameEventManager as the client joins
	/// it: the notifications, feed entries, sounds, dialogs and server commands they give.
	/// </summary>
	public class GameEventManagerTests : IDisposable
	{
		readonly TestClient mClient = new TestClient();
		readonly StringWriter mLog = new StringWriter();
		readonly TextWriter mConsole = Console.Out;

		public GameEventManagerTests()
		{
			// Console output goes into mLog through a synchronized wrapper, and Dispose restores
			// the original writer.
			Console.SetOut(TextWriter.Synchronized(mLog));
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\",\"lastFeedReadTime\":1500,"
				+ "\"missions\":{\"class\":\"MissionsController\",\"M7\":{\"state\":\"done\"}},"
				+ "\"coins\":{\"class\":\"BuyCoinsController\"},"
				+ "\"bulk1\":{\"class\":\"BuyBulkResourcesController\",\"resCost\":5,\"totalRes\":100,\"purchaserType\":{\"name\":\"Metal\"}}}}");
		}

		public void Dispose()
		{
			Console.SetOut(mConsole);
			mClient.Dispose();
		}

		int HUDCount
		{
			// Notifications are counted as children of the HUD object.
			get { return TestClient.FindInUI("HUD").childCount; }
		}

		DialogPackage OpenedDialog(string tag)
		{
			mClient.Opened(tag);
			return UIManager.Inst.GetDialogPackageWithTag(tag);
		}

		static void Press(DialogPackage dialog, string button)
		{
			// Unlike the dialog-flow helper, this includes inactive children and clicks every
			// button with the name, not just the first.
			foreach (DialogButton candidate in dialog.Dialog.gameObject.GetComponentsInChildren<DialogButton>(true))
			{
				if (candidate.name == button)
				{
					candidate.OnClick();
				}
			}
		}

		[Fact]
		public void CompletedMissionIsReportedSeenAndAnUnknownCodeIsIgnored()
		{
			// The unknown code "zzz" sends nothing, so the only command read comes from "mis".
			mClient.ServerSends("evt,missions,zzz,M7");
			mClient.ServerSends("evt,missions,mis,M7");

			Assert.Equal("SeeCompletedMission,missions,M7", mClient.ReadCommand());
		}

		[Fact]
		public void LevelUpAddsANotificationAndAFeedEntryButAReadOneOnlyTheFeedEntry()
		{
			// Time 1000 is before the seeded lastFeedReadTime of 1500, so this level-up gets only
			// a feed entry; at 2000 it also gets a HUD notification. With the third field 0, the
			// line at 3000 adds no feed entry.
			mClient.ServerSends("p,1000,1,evt,base,lu,4");
			Assert.Equal(0, HUDCount);
			Assert.Single(RootView.Inst.FeedManager.Entries);

			mClient.ServerSends("p,2000,1,evt,base,lu,5");
			Assert.Equal(1, HUDCount);
			Assert.Equal(2, RootView.Inst.FeedManager.Entries.Count);
			mClient.ServerSends("p,3000,0,evt,base,lu,6");
			Assert.Equal(2, RootView.Inst.FeedManager.Entries.Count);
		}

		[Fact]
		public void SoundsPlayOnlyAfterTheFirstPersistentBatch()
		{
			mClient.ServerSends("p,2000,1,evt,base,lu,5");
			// Sounds are logged as "Sound <name>"; none appears before "pend", and one appears
			// after it.
			Assert.DoesNotContain("Sound uilevelup", mLog.ToString());

			mClient.ServerSends("pend");
			mClient.ServerSends("p,3000,1,evt,base,lu,6");
			Assert.Contains("Sound uilevelup", mLog.ToString());
		}

		[Fact]
		public void CoinStoreCodeOpensTheBuyCoinsDialog()
		{
			mClient.ServerSends("evt,coins,bc");

			Assert.IsType<BuyCoinsDialogController>(OpenedDialog("Buy Coins").Dialog);
		}

		[Fact]
		public void BulkBuyPopupsOkAcceptsThePurchase()
		{
			mClient.ServerSends("evt,bulk1,bps");
			// GetGenericPopupTag turns the popup name into its dialog tag; pressing ok sets
			// accepted on bulk1.
			Press(OpenedDialog(GameEventManagerTag("BULK_BUY_RESOURCES")), "ok");

			Assert.Equal("true", Context.Root.GetValueOrElse("/instances.base.bulk1.accepted", string.Empty).ToLowerInvariant());
		}

		[Fact]
		public void AGuestIsPromptedToLinkOncePastLevelFive()
		{
			mClient.ServerSends("ctx,instances,{\"login\":{\"primaryLoginType\":\"guest\"}}");
			// A guest reaching level 4 gets no link prompt even after 60 frames, but reaching
			// level 5 opens it.
			mClient.ServerSends("p,2000,1,evt,base,lu,4,3");
			mClient.Frames(60);
			Assert.Null(UIManager.Inst.GetDialogPackageWithTag(GameEventManagerTag("PROMPT_TO_ACCOUNT_LINK")));

			mClient.ServerSends("p,3000,1,evt,base,lu,5");
			Assert.NotNull(OpenedDialog(GameEventManagerTag("PROMPT_TO_ACCOUNT_LINK")));
		}

		static string GameEventManagerTag(string tag)
		{
			return Assets.Game.Src.Game.UIControllers.GameEventManager.Inst.GetGenericPopupTag(tag);
		}
	}
}
