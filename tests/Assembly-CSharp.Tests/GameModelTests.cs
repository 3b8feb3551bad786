/*
 * Loads game data through "ctx" lines and checks the controllers RootView builds from their
 * "class" keys and how later lines merge into them. It also checks RootView's switch back to the
 * base view, and HUDNotificationManager's prefabs, clicks, closing and removal by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game.Controllers;
using Game.Controllers.Base;
using Game.Controllers.Quest;
using Game.Entity;
using Lib.Core.Process;
using Lib.Engine.Entity.UI;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// What the server events rest on: the controllers made from game data that a loopback gateway
	/// sends through the context route, the view they are found from, and the HUD's notifications.
	/// </summary>
	public class GameModelTests : IDisposable
	{
		readonly TestClient mClient = new TestClient();

		public void Dispose()
		{
			mClient.Dispose();
		}

		[Fact]
		public void ControllersAreTheGameDataTheServerSendsAndNewObjectsAreAnnounced()
		{
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\",\"lastFeedReadTime\":1500,"
				+ "\"m1\":{\"class\":\"ModuleController\",\"building\":\"build\"},\"notes\":{\"a\":1},"
				+ "\"missions\":{\"class\":\"MissionsController\",\"M7\":{\"state\":\"claim\"}}}}");

			// The base controller is built at /instances.base and reads lastFeedReadTime as a
			// long. Children with a class become controllers found by id and type.
			BaseController baseControl = RootView.Inst.BaseControl;
			Assert.Equal("/instances.base", baseControl.FullContextStr);
			Assert.Equal(1500L, baseControl.LastFeedReadTime);
			ModuleController module = baseControl.FindObj<ModuleController>("m1");
			Assert.Equal("/instances.base.m1", module.FullContextStr);
			// GetCurrentBuildingModule matches a module's "building" value, so "build" finds m1
			// and "edit" finds nothing until a later line changes it.
			Assert.Same(module, baseControl.GetCurrentBuildingModule("build"));
			Assert.Null(baseControl.GetCurrentBuildingModule("edit"));
			Assert.Null(baseControl.FindObj<MissionsController>("m1"));
			// Only controller children are returned, in data order; "notes" has no class and is
			// skipped.
			Assert.Equal(new[] { "m1", "missions" }, baseControl.FindAllObjectsOf<GameController>().Select(c => c.Id));
			Assert.Equal("claim", baseControl.FindFirstObj<MissionsController>().CurrentContext.GetValueOrElse("M7.state", string.Empty));

			List<string> added = new List<string>();
			baseControl.OnNewBaseObject += obj => added.Add(obj.Id);
			// The second line merges into the same base: the controller is kept, only the new s1
			// is announced, and m1's building value changes in place.
			mClient.ServerSends("ctx,instances.base,{\"s1\":{\"class\":\"BaseShipController\"},\"m1\":{\"building\":\"edit\"}}");

			Assert.Same(baseControl, RootView.Inst.BaseControl);
			Assert.Equal(new[] { "s1" }, added);
			Assert.Same(module, baseControl.GetCurrentBuildingModule("edit"));
		}

		[Fact]
		public void ReturningToBaseShowsTheBaseViewWhoseControllerIsTheBaseThenRunsTheCall()
		{
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\"}}");
			// On a Planet view there is no current controller.
			RootView.Inst.RequestView(RootView.ViewType.Planet, "p3", null);
			Assert.Null(RootView.Inst.CurrentController);
			List<string> calls = new List<string>();

			// The GameObject's name acts as the pressed button. "cancel" keeps the view and skips
			// the call; "ok" switches to Base before running the call, so the call records "Base".
			RootView.Inst.OnReturnToBaseConfirmAction(new GameObject("cancel"), Call.Make<string>(calls.Add, "back"));
			Assert.Equal(RootView.ViewType.Planet, RootView.Inst.CurrentViewType);
			RootView.Inst.OnReturnToBaseConfirmAction(new GameObject("ok"), Call.Make(() => calls.Add(RootView.Inst.CurrentViewType.ToString())));

			Assert.Equal(new[] { "Base" }, calls);
			Assert.Same(RootView.Inst.BaseControl, RootView.Inst.CurrentController);
		}

		[Fact]
		public void AClickRunsTheNotificationsCallAndClosesItUnlessItStays()
		{
			GameObject hud = new GameObject("HUD");
			HUDNotificationManager manager = new HUDNotificationManager(hud);
			List<string> calls = new List<string>();
			// Only the NewUser item gets an explicit prefab path; the Research item uses the
			// default, as the clone names show.
			HUDNotificationItem sale = manager.AddNotification("NewUser", "newuser", "BONUS", "TIMER", false, false, false, true,
				0.0f, "Base", 1, Call.Make<string>(calls.Add, "sale"), "UIAssets/Prefabs/UI/HUD/NotificationNUS.prefab");
			HUDNotificationItem research = manager.AddNotification("Research", "research.r1", "Done", "Lab", true, true, true, false,
				0.0f, "Base", 20, Call.Make<string>(calls.Add, "research"));
			int closed = 0;
			research.OnClose += () => ++closed;
			mClient.Frames(2);
			Assert.Equal("NotificationNUS(Clone)", sale.transform.GetChild(0).name);
			Assert.Equal("NotificationItem(Clone)", research.transform.GetChild(0).name);

			sale.OnClick();
			// Two clicks on research run its call once and close it once. Afterwards a single item
			// remains under hud.
			research.OnClick();
			research.OnClick();
			mClient.Frames(1);

			Assert.Equal(new[] { "sale", "research" }, calls);
			Assert.True(sale.HasBeenRead);
			Assert.Equal(1, closed);
			Assert.Equal(1, hud.transform.childCount);

			// Removal is by the type given as AddNotification's first argument, and the HUD is
			// empty a frame later.
			manager.RemoveAllNotificationsByType("NewUser");
			mClient.Frames(1);
			Assert.Equal(0, hud.transform.childCount);
		}

		[Fact]
		public void ShownNotificationsEachTakeTheirOwnClickAndCloseUpWhenOneCloses()
		{
			HUDNotificationManager manager = RootView.Inst.NotificationManager;
			List<string> calls = new List<string>();
			foreach (string key in new[] { "a", "b", "c" })
			{
				manager.AddNotification("Player", key, key, key, true, false, true, false, 0.0f, "Base", 1, Call.Make<string>(calls.Add, key));
			}
			mClient.Frames(1);
			Vector3 secondSpot = TestClient.FindInUI("b").position;

			// The first press at b's spot clicks b and closes it. The items close up so that c
			// sits there, and the second press clicks c.
			UICamera.FakePress(secondSpot, () => { });
			mClient.Frames(1);
			UICamera.FakePress(secondSpot, () => { });

			Assert.Equal(new[] { "b", "c" }, calls);
		}
	}
}
