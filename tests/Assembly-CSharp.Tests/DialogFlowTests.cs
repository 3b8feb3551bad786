/*
 * Drives relocation, account-linking, new-user sale, release-note and store dialogs end to end
 * through a TestClient. Server lines ("evt,..." and "ctx,...") go in through ServerSends, base
 * commands come out through ReadCommand, framework calls come out through ReadFrameworkCall, and
 * dialogs are found by tag with Opened. The constructor seeds data under instances that the flows
 * read: a BaseController on planet p7, a BuyCoinsController, a GameFeatureController with events
 * 0, and a gpl primary login. Each test interleaves these calls in strict order, so every
 * ReadCommand must follow the step that sends that command.
 */
using System;
using System.Collections.Generic;
using Assets.Game.Src.Game.UIControllers;
using Assets.Game.Src.Game.UIControllers.AccountLinking;
using com.belvora.net.proto;
using Game.Entity;
using Game.UIControllers;
using Game.UIControllers.StoreDialog;
using Lib.Engine.Entity.UI;
using Lib.Engine.Entity.UI.UIManagement;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// GameEventManager's dialog flows as the client joins them: the test plays the gateway,
	/// sending the server's lines and framework answers and reading the commands and calls the
	/// client sends, and presses the buttons of the dialogs the flows open.
	/// </summary>
	public class DialogFlowTests : IDisposable
	{
		readonly TestClient mClient = new TestClient();
		/// <summary>
		/// Every tag UIManager reports through OnDialogTagLoaded is collected, so a test can tell
		/// that a dialog was loaded even after it has closed again.
		/// </summary>
		readonly List<string> mLoaded = new List<string>();

		public DialogFlowTests()
		{
			UIManager.Inst.OnDialogTagLoaded += mLoaded.Add;
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\",\"planet\":\"p7\","
				+ "\"coins\":{\"class\":\"BuyCoinsController\"},\"features\":{\"class\":\"GameFeatureController\",\"events\":0}},"
				+ "\"login\":{\"primaryLoginType\":\"gpl\"}}");
		}

		public void Dispose()
		{
			mClient.Dispose();
		}

		void Press(GameObject dialog, string button)
		{
			// false leaves out inactive children, so a hidden button is never pressed. The first
			// button with a matching name is clicked, two frames are run before returning, and a
			// missing button fails the test.
			foreach (DialogButton candidate in dialog.GetComponentsInChildren<DialogButton>(false))
			{
				if (candidate.name == button)
				{
					candidate.OnClick();
					mClient.Frames(2);
					return;
				}
			}
			Assert.Fail("No button " + button + " in " + dialog.name);
		}

		static string Text(GameObject dialog, string label)
		{
			// Only active labels are searched. Null means no active label has that name, which
			// tests use to assert that a row is absent.
			foreach (UILabel candidate in dialog.GetComponentsInChildren<UILabel>(false))
			{
				if (candidate.name == label)
				{
					return candidate.text;
				}
			}
			return null;
		}

		void Answer(GPFrameworkApiMessage call, bool success, string data)
		{
			mClient.Answer(call, success, data);
			// After the framework answer, an empty context line under dialogFlowTests is sent
			// before the test continues.
			mClient.ServerSends("ctx,dialogFlowTests,{}");
		}

		/// <summary>
		/// From the base's question through a random relocation the server confirms.
		/// </summary>
		[Fact]
		public void ARandomRelocationRunsFromTheQueryToTheVideo()
		{
			// QueryRelocate shows RelocationBlocker and sends its command. The "sr" line then
			// replaces the blocker with Relocation, whose FreeTime label shows the line's second
			// number (30) and whose InstantTime label shows the first (90).
			GameEventManager.Inst.QueryRelocate();
			Assert.NotNull(mClient.Opened("RelocationBlocker"));
			Assert.Equal("QueryRelocate", mClient.ReadCommand());

			mClient.ServerSends("evt,base,sr,90,30,0,1,en_US,0");
			GameObject relocation = mClient.Opened("Relocation");
			Assert.Null(TestClient.Dialog("RelocationBlocker"));
			Assert.Equal("30", Text(relocation, "FreeTime"));
			Assert.Equal("90", Text(relocation, "InstantTime"));

			Press(relocation, "Random");
			Assert.NotNull(mClient.Opened("RelocationBlocker"));
			Assert.Equal("PurchaseRelocate", mClient.ReadCommand());
			mClient.ServerSends("evt,base,rlm,1");
			// With no target chosen, the confirm text names a random location, and ok sends
			// RelocateRandom.
			GameObject confirm = mClient.Opened("GenericPopup_relocateconfirm");
			Assert.Equal("Relocate your base to a random location?", Text(confirm, "Message"));
			Press(confirm, "ok");
			Assert.Equal("RelocateRandom", mClient.ReadCommand());

			mClient.ServerSends("evt,base,rlc,1");
			// After "rlc,1" the wait ends only once RelocationVid has been loaded and has closed
			// again. Then the blocker and Relocation are gone and the view is Base.
			mClient.PumpUntil(() => mLoaded.Contains("RelocationVid") && TestClient.Dialog("RelocationVid") == null);
			Assert.Null(TestClient.Dialog("RelocationBlocker"));
			Assert.Null(TestClient.Dialog("Relocation"));
			Assert.Equal(RootView.ViewType.Base, RootView.Inst.CurrentViewType);
		}

		[Fact]
		public void AFriendOnAPlanetTheServerKeepsIsTheRelocationTarget()
		{
			mClient.ServerSends("evt,base,sr,0,0,0,1,en_US,0");
			Press(mClient.Opened("Relocation"), "Friends");
			GPFrameworkApiMessage call = mClient.ReadFrameworkCall("GetFriendsData");
			// The friends' locations go to the server after the locale, joined by commas. The
			// server's "fpl" answer keeps only p3.
			Answer(call, true, "{\"friends\":[{\"nickname\":\"Ann_B\",\"userid\":\"u1\",\"location\":\"p3\",\"level\":5},"
				+ "{\"nickname\":\"Cy\",\"userid\":\"u2\",\"location\":\"p4\",\"level\":2}]}");
			Assert.Equal("FilterFriendsPlanetsListForRelocation,en_US p3,p4", mClient.ReadCommand());

			mClient.ServerSends("evt,base,fpl,p3");
			GameObject friends = mClient.Opened("RelocationFriends");
			// Only a friend whose planet the server kept gets a row, and the row is named by
			// userid. The underscore in Ann_B is shown as a space.
			Assert.Equal("Ann B", Text(friends, "u1"));
			Assert.Null(Text(friends, "u2"));
			Press(friends, "u1");
			mClient.Opened("RelocationBlocker");
			Assert.Equal("PurchaseRelocate", mClient.ReadCommand());
			mClient.ServerSends("evt,base,rlm,1");
			GameObject confirm = mClient.Opened("GenericPopup_relocateconfirm");
			Assert.Equal("Relocate your base to p3?", Text(confirm, "Message"));
			Press(confirm, "ok");
			// Choosing a friend makes its planet the target, so the confirm names p3 and ok sends
			// Relocate with the userid and planet instead of RelocateRandom.
			Assert.Equal("Relocate,u1,p3", mClient.ReadCommand());
		}

		[Theory]
		[InlineData("evt,base,sr,0,0,0,1,en_US,1", false, "A relocation is already in progress.")]
		[InlineData("evt,base,sr,0,0,1,1,en_US,0", false, "Relocation is not available right now.")]
		[InlineData("evt,base,sr,0,0,1,1,en_US,0", true, "Relocation is disabled during the event.")]
		[InlineData("evt,base,sr,0,0,0,0,en_US,0", false, "Relocation is not possible while a fleet is away.")]
		public void ARefusedQueryClosesTheBlockerAndSaysWhy(string line, bool inEvent, string message)
		{
			// The Event flag under instances.base chooses between the two messages given for the
			// same refused line.
			mClient.ServerSends("ctx,instances.base,{\"Event\":\"" + (inEvent ? "true" : "false") + "\"}");
			GameEventManager.Inst.QueryRelocate();
			mClient.Opened("RelocationBlocker");

			mClient.ServerSends(line);
			// Every refusal shows ErrorPopup_relocateinitfail with its reason and closes both the
			// blocker and Relocation.
			Assert.Equal(message, Text(mClient.Opened("ErrorPopup_relocateinitfail"), "Message"));
			Assert.Null(TestClient.Dialog("RelocationBlocker"));
			Assert.Null(TestClient.Dialog("Relocation"));
		}

		[Fact]
		public void ARefusedRelocationClosesTheBlockerAndShowsTheDenial()
		{
			// The key after "rlc,0" selects the denial text under dialog.messagebox, so fleetout
			// shows this message and no video is loaded.
			mClient.ServerSends("ctx,dialog.messagebox.fleetout,{\"title\":\"No\",\"message\":\"A fleet is out.\",\"buttons\":[{\"id\":\"ok\",\"label\":\"OK\"}]}");
			GameEventManager.Inst.PurchaseRelocate();
			mClient.Opened("RelocationBlocker");
			Assert.Equal("PurchaseRelocate", mClient.ReadCommand());
			mClient.ServerSends("evt,base,rlm,1");
			Press(mClient.Opened("GenericPopup_relocateconfirm"), "ok");
			Assert.Equal("RelocateRandom", mClient.ReadCommand());

			mClient.ServerSends("evt,base,rlc,0,fleetout");
			Assert.Equal("A fleet is out.", Text(mClient.Opened("GenericPopup_fleetout"), "Message"));
			Assert.Null(TestClient.Dialog("RelocationBlocker"));
			Assert.DoesNotContain("RelocationVid", mLoaded);
		}

		[Fact]
		public void AnAllianceRelocationWithoutAnAllianceShowsTheNoAlliesPopup()
		{
			GameEventManager.Inst.SpawnRelocAllianceMemberSelector();

			// The seeded data has no alliance, so only the no-allies popup appears.
			Assert.Equal("No allies available", Text(mClient.Opened("GenericPopup_noalliesavail"), "Title"));
		}

		[Fact]
		public void ANewUserSaleAnswerAddsTheNotificationWhoseClickAsksForTheCoinStore()
		{
			GameEventManager.Inst.CheckNUS();
			// A successful GetCreditsBlockTimer answer with time remaining adds a notification
			// named newuser; clicking it sends CoinStore.
			Answer(mClient.ReadFrameworkCall("GetCreditsBlockTimer"), true, "{\"error\":0,\"timer_data\":{\"nus_time_remaining\":3600}}");

			Transform sale = TestClient.FindInUI("newuser");
			Assert.NotNull(sale);
			sale.GetComponent<HUDNotificationItem>().OnClick();
			Assert.Equal("CoinStore", mClient.ReadCommand());
		}

		[Fact]
		public void AGuestAskedForFriendsIsPromptedAndItsOkOpensAccountLinking()
		{
			// Switching the primary login to guest makes the friend selector prompt for account
			// linking first.
			mClient.ServerSends("ctx,instances.login,{\"primaryLoginType\":\"guest\"}");
			GameEventManager.Inst.SpawnRelocFriendSelector();

			Press(mClient.Opened("GenericPopup_PROMPT_TO_ACCOUNT_LINK"), "ok");
			GameObject linking = mClient.Opened("Account Linking");
			Assert.NotNull(linking.GetComponent<AccountLinkingDialogController>());
			Press(linking, "Google");
			Assert.NotNull(mClient.Opened("LINK_TO_GOOGLE").GetComponent<LoginControllerGoogleOnly>());
		}

		[Fact]
		public void ReleaseNotesOpenWhatsNewButAFailedAnswerNothing()
		{
			GameEventManager.Inst.SpawnReleaseNotes("5");
			GPFrameworkApiMessage call = mClient.ReadFrameworkCall("GetReleaseNotes");
			Assert.Equal(new[] { "5" }, call.@params);
			// A failed answer opens nothing, even after three more frames. The later successful
			// answer fills WhatsNew's Title and Body from releaseNotes.
			Answer(call, false, string.Empty);
			mClient.Frames(3);
			Assert.DoesNotContain("WhatsNew", mLoaded);

			GameEventManager.Inst.SpawnReleaseNotes("6");
			Answer(mClient.ReadFrameworkCall("GetReleaseNotes"), true, "{\"error\":0,\"releaseNotes\":{\"popupTitle\":\"Warp gates\",\"body\":\"Faster travel.\"}}");
			GameObject whatsNew = mClient.Opened("WhatsNew");
			Assert.Equal("Warp gates", Text(whatsNew, "Title"));
			Assert.Equal("Faster travel.", Text(whatsNew, "Body"));
		}

		[Fact]
		public void TheStoreNeedsFeatureEvents()
		{
			GameEventManager.Inst.SpawnStoreDialog("modules", "bp1");
			GameObject disabled = mClient.Opened("GenericPopup_eventdisabled");
			Assert.Equal("Events are disabled at the moment.", Text(disabled, "Message"));
			Press(disabled, "ok");
			// With features.events at 0 from the constructor, the store shows the disabled popup
			// instead. Setting events to 1 lets the same call open Store.
			Assert.Null(TestClient.Dialog("Store"));

			mClient.ServerSends("ctx,instances.base.features,{\"events\":1}");
			GameEventManager.Inst.SpawnStoreDialog("modules", "bp1");
			Assert.NotNull(mClient.Opened("Store").GetComponent<StoreDialogController>());
		}
	}
}
