/*
 * Drives a freshly renewed UIManager through PlayerLoop frames, queuing copies of one test prefab
 * under different tags, priorities and sub-priorities. OnLoaded records the order in which dialogs
 * finish loading and keeps each loaded object by tag, so tests can close a dialog through its
 * DialogController or compare UIPanel depths. Most tests run one frame first so that the Game
 * component's Start has made the manager ready before anything is queued.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Game.Entity;
using Game.UIControllers;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The UI manager as the bootstrap sets it up (queues 1, 35, 40, 45 and 50, the last full
	/// screen), opening, closing and ordering dialogs loaded from a prefab file, and playing toasts.
	/// Each test starts from an empty world and a new UI manager and scheduler.
	/// </summary>
	public class UIManagerTests : IDisposable
	{
		/// <summary>
		/// CallerFilePath gives this source file's path at compile time, so the prefab is looked
		/// for in a Prefabs folder beside the source.
		/// </summary>
		static readonly string TestDialog = Path.Combine(TestFolder(), "Prefabs", "TestDialog.prefab");

		readonly UIManager mUI;
		readonly List<string> mLoaded = new List<string>();
		/// <summary>
		/// A closed dialog's entry stays in the dictionary; Unity's overloaded == then reports the
		/// destroyed object as null, which some tests check.
		/// </summary>
		readonly Dictionary<string, GameObject> mDialogs = new Dictionary<string, GameObject>();

		public UIManagerTests()
		{
			PlayerLoop.Reset();
			TestClient.Renew<UIManager>();
			TestClient.Renew<Scheduler>();
			mUI = UIManager.Inst;
			// As the host does; the bootstrap's Start, in the first frame, makes the game ready.
			new GameObject("Game").AddComponent<Game.Game>();
		}

		public void Dispose()
		{
			PlayerLoop.Reset();
		}

		static string TestFolder([CallerFilePath] string file = "")
		{
			return Path.GetDirectoryName(file);
		}

		static void Frames(int count)
		{
			PlayerLoop.Run(TestClient.FrameSeconds, count);
		}

		void Queue(string tag, int priority, int subPriority)
		{
			// The tag is bound into the load callback so OnLoaded knows which queued dialog has
			// arrived.
			mUI.QueueDialog(tag, TestDialog, Call<GameObject>.Make<string>(OnLoaded, tag), priority, subPriority);
		}

		void OnLoaded(GameObject dialog, string tag)
		{
			mLoaded.Add(tag);
			mDialogs[tag] = dialog;
		}

		void Close(string tag)
		{
			mDialogs[tag].GetComponent<DialogController>().Close();
		}

		int Depth(string tag)
		{
			return mDialogs[tag].GetComponent<UIPanel>().depth;
		}

		[Fact]
		public void DialogsOnTwoLayersBothOpenWithTheLowerPriorityOnTop()
		{
			Frames(1);

			Queue("screen", 50, 0);
			Queue("popup", 40, 0);
			// 60 matches none of the bootstrap's queues, so nowhere never opens, while queues 50
			// and 40 each open their dialog.
			Queue("nowhere", 60, 0);
			Frames(2);

			Assert.Equal(new[] { "screen", "popup" }, mLoaded);
			Assert.Same(mUI.UIRoot.transform, mDialogs["popup"].transform.root);
			// The popup on queue 40 gets a greater panel depth than the screen on queue 50, so it
			// is drawn on top.
			Assert.True(Depth("popup") > Depth("screen"));
			Assert.True(mUI.DialogPackageWithTagExistsAndVisible("screen"));
			Assert.False(mUI.DialogPackageWithTagExists("nowhere"));
		}

		[Fact]
		public void ClosingADialogOpensTheNextWaitingOne()
		{
			Frames(1);
			Queue("popup", 40, 0);
			// Queued after the popup, and expected to wait until the popup has closed.
			Queue("screen", 50, 0);
			Frames(2);
			Assert.Equal(new[] { "popup" }, mLoaded);

			Close("popup");
			Frames(2);

			Assert.Equal(new[] { "popup", "screen" }, mLoaded);
			Assert.True(mDialogs["popup"] == null);
			Assert.False(mUI.DialogPackageWithTagExists("popup"));
		}

		[Fact]
		public void RequestsBeforeGameReadyAreReplayedInOrder()
		{
			// Queued before any frame has run, while the game is not ready; the requests are kept
			// and then opened in the order they were made.
			Queue("first", 50, 0);
			Queue("second", 40, 0);
			Assert.False(mUI.DialogPackageWithTagExists("first"));

			Frames(3);

			Assert.True(mUI.IsInitialised);
			Assert.Equal(new[] { "first", "second" }, mLoaded);
		}

		[Fact]
		public void ToastsPlayOneAfterAnother()
		{
			Frames(1);
			mUI.QueueToast("first", UIManager.DefaultToastLocation, 0.5f, Call<GameObject>.Make<string>(OnLoaded, "first"));
			mUI.QueueToast("second", UIManager.DefaultToastLocation, 0.5f, Call<GameObject>.Make<string>(OnLoaded, "second"));

			// Each toast starts loading a second after the one before has gone.
			Frames(40);
			// After these frames only the first toast has loaded and is current; within the next
			// twenty frames its 0.5 second display has ended and it is destroyed.
			Assert.Equal(new[] { "first" }, mLoaded);
			Assert.Equal("first", mUI.CurrentToast.DialogTag);

			Frames(20);
			Assert.True(mDialogs["first"] == null);
			Assert.True(mUI.CurrentToast == null);

			Frames(40);
			Assert.Equal(new[] { "first", "second" }, mLoaded);
		}

		[Fact]
		public void InOneQueueTheLowerSubPriorityOpensOnTopAndTheHigherWaits()
		{
			Frames(1);
			// ten opens alone. five, with a lower sub-priority, then opens on top and hides ten,
			// while fifteen waits until both have closed.
			Queue("ten", 50, 10);
			Frames(2);
			Queue("five", 50, 5);
			Queue("fifteen", 50, 15);
			Frames(2);

			Assert.Equal(new[] { "ten", "five" }, mLoaded);
			Assert.True(Depth("five") > Depth("ten"));
			Assert.False(mUI.DialogPackageWithTagExistsAndVisible("ten"));

			Close("five");
			Frames(2);
			Assert.True(mUI.DialogPackageWithTagExistsAndVisible("ten"));
			Assert.Equal(2, mLoaded.Count);

			Close("ten");
			Frames(2);
			Assert.Equal(new[] { "ten", "five", "fifteen" }, mLoaded);
		}

		[Fact]
		public void AFullScreenDialogHidesTheHudAndTheGameUntilItCloses()
		{
			var layer = new GameObject("HUD");
			layer.transform.SetParent(mUI.UIRoot.transform, false);
			// An extra HUD-layer queue, 60, parented under the UI root; a full-screen dialog on
			// queue 50 deactivates its dialogs and hides game objects until that dialog closes.
			mUI.AddQueue(new DialogQueue(60, layer) { IsHUDLayer = true });
			Frames(1);
			Queue("hud", 60, 0);
			Frames(2);
			Assert.True(mDialogs["hud"].activeSelf);

			Queue("screen", 50, 0);
			Frames(2);
			Assert.False(mDialogs["hud"].activeSelf);
			Assert.False(RootView.Inst.ShowGameObjects);

			Close("screen");
			Frames(2);
			Assert.True(mDialogs["hud"].activeSelf);
			Assert.True(RootView.Inst.ShowGameObjects);
		}

		[Fact]
		public void ACancelledLoadDestroysTheLateDialogAndTheNextOneOpens()
		{
			Frames(1);
			Queue("late", 50, 0);
			Queue("next", 50, 5);

			// Closed by tag before its load has finished, since no frame has run since queuing.
			// The late dialog must not appear, and next ends up as the only child of its parent.
			mUI.CloseDialogWithTag("late");
			Frames(3);

			Assert.Equal(new[] { "next" }, mLoaded);
			Assert.Equal(1, mDialogs["next"].transform.parent.childCount);
			Assert.False(mUI.DialogPackageWithTagExists("late"));
		}
	}
}
