/*
 * Checks GenericPopupDialogController on its real prefab. The constructor renews the UI manager
 * and scheduler, adds the Game component, runs one frame so the game is ready, then queues the
 * popup on queue 40 and runs two frames so that OnLoaded has stored it in mPopup before a test
 * begins. Each test initialises the popup, reads the labels it shows, triggers a button or a back
 * press, and checks which button name reached OnPressed and that the popup's package is gone.
 */
using System;
using System.Collections.Generic;
using Game;
using Game.UIControllers;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The generic popup opened from its prefab through the UI manager, as GameEventManager opens
	/// it: its callback gets the pressed button's object, named after the button's id.
	/// </summary>
	public class PopupTests : IDisposable
	{
		const string PopupPrefab = "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab";
		const string PopupTag = "GenericPopup_test";

		readonly UIManager mUI;
		readonly List<string> mPressed = new List<string>();
		GameObject mPopup;

		public PopupTests()
		{
			PlayerLoop.Reset();
			TestClient.Renew<UIManager>();
			TestClient.Renew<Scheduler>();
			mUI = UIManager.Inst;
			new GameObject("Game").AddComponent<Game.Game>();
			Frames(1);
			mUI.QueueDialog(PopupTag, PopupPrefab, Call<GameObject>.Make(OnLoaded), 40, 0);
			Frames(2);
		}

		public void Dispose()
		{
			// Removes the message box data that the second test writes into Context.Root, so it
			// does not carry into later tests.
			Context.Root.ClearData("/dialog.messagebox.test");
			PlayerLoop.Reset();
		}

		static void Frames(int count)
		{
			PlayerLoop.Run(TestClient.FrameSeconds, count);
		}

		void OnLoaded(GameObject popup)
		{
			mPopup = popup;
		}

		void OnPressed(GameObject button)
		{
			// Records the button object's name, which equals the id given through AddButton or
			// through the message box data.
			mPressed.Add(button.name);
		}

		List<string> Labels()
		{
			List<string> texts = new List<string>();
			// Inactive labels are skipped, so the list holds only what the popup shows, in
			// hierarchy order.
			foreach (UILabel label in mPopup.GetComponentsInChildren<UILabel>(false))
			{
				texts.Add(label.text);
			}
			return texts;
		}

		[Fact]
		public void APressedButtonGoesToTheCallbackByItsIdAndClosesThePopup()
		{
			GenericPopupDialogController popup = mPopup.GetComponent<GenericPopupDialogController>();
			// Title and button labels are string references. The expected texts show that the :U
			// suffix upper-cases them, turning them into OK and CANCEL, while the title reads
			// Confirm.
			popup.Init("[/s.common_confirm]", "Sure?", Call<GameObject>.Make(OnPressed), 2, string.Empty, false);
			popup.AddButton(new GenericPopupDialogController.ButtonSetup { buttonType = GenericPopupDialogController.ButtonType.GenBlue, id = "ok", label = "[/s.ok:U]" });
			popup.AddButton(new GenericPopupDialogController.ButtonSetup { buttonType = GenericPopupDialogController.ButtonType.Red, id = "cancel", label = "[/s.contextbutton_cancel:U]" });
			Assert.Equal(new[] { "Confirm", "Sure?", "OK", "CANCEL" }, Labels());

			foreach (DialogButton button in mPopup.GetComponentsInChildren<DialogButton>(false))
			{
				if (button.name == "cancel")
				{
					// OnClick is called directly instead of pressing at the button's place; the
					// two frames after the loop let the popup close.
					button.OnClick();
				}
			}
			Frames(2);

			Assert.Equal(new[] { "cancel" }, mPressed);
			Assert.False(mUI.DialogPackageWithTagExists(PopupTag));
		}

		[Fact]
		public void AMessageBoxFromTheContextPressesItsDefaultButtonOnBack()
		{
			// The message refers to the amount member of the same data, so it shows as 5 coins;
			// the buttons carry the ids yes and no.
			Context.Root.Get("dialog.messagebox.test").LoadJson(
				"{\"title\":\"[/s.dialog_mr_title]\",\"message\":\"[amount] coins\",\"amount\":5," +
				"\"buttons\":[{\"id\":\"yes\",\"label\":\"Yes\"},{\"id\":\"no\",\"label\":\"No\"}]}");
			GenericPopupDialogController popup = mPopup.GetComponent<GenericPopupDialogController>();
			// Both are set before Init: with the popup dismissable and no as its default action, a
			// back press must report the no button.
			popup.IsDismissable = true;
			popup.DefaultAction = "no";
			popup.Init("/dialog.messagebox.test", Call<GameObject>.Make(OnPressed), string.Empty);
			Assert.Equal(new[] { "Notice", "5 coins", "Yes", "No" }, Labels());

			// A true result shows the popup took the back request as the current full-screen
			// dialog.
			Assert.True(mUI.CloseCurrentVisibleFullscreenDialog());
			Frames(2);

			Assert.Equal(new[] { "no" }, mPressed);
			Assert.False(mUI.DialogPackageWithTagExists(PopupTag));
		}
	}
}
