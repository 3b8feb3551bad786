using System;
using System.Globalization;
using Assets.Game.Src.Game.UIControllers;
using Lib.Core.Process;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// The relocation screen. It shows the seconds left until the next free relocation and until
	/// an instant one is possible, from the timers under "/dialog.relocate". Its buttons close it and
	/// hand on to GameEventManager: a relocation next to a friend or an alliance member (the chosen
	/// kind goes to "/dialog.relocate.target.type") opens the selector, a random one (no target)
	/// buys the relocation.
	/// </summary>
	public class RelocationController : DialogController
	{
		private const string FREE_TIME_PATH = "/dialog.relocate.freeTimeRemaining.progress";
		private const string INSTANT_TIME_PATH = "/dialog.relocate.instTimeRemaining.progress";
		private const string TARGET_PATH = "/dialog.relocate.target";
		private const string TARGET_TYPE_PATH = "/dialog.relocate.target.type";

		[SerializeField]
		private UILabel mFreeTimeLabel;

		[SerializeField]
		private UILabel mInstantTimeLabel;

		[SerializeField]
		private DialogButton mFriendsButton;

		[SerializeField]
		private DialogButton mAllianceButton;

		[SerializeField]
		private DialogButton mRandomButton;

		private void Awake()
		{
			mFriendsButton.OnClicked = Call<GameObject>.Make(OnFriendsPressed);
			mAllianceButton.OnClicked = Call<GameObject>.Make(OnAlliancePressed);
			mRandomButton.OnClicked = Call<GameObject>.Make(OnRandomPressed);
		}

		/// <summary>
		/// Shows the timers of "/dialog.relocate".
		/// </summary>
		public void Init()
		{
			UpdateContext();
		}

		/// <summary>
		/// Shows the timers as they are now in "/dialog.relocate", in whole seconds rounded up
		/// (0 when a timer is absent).
		/// </summary>
		public void UpdateContext()
		{
			mFreeTimeLabel.text = SecondsText(FREE_TIME_PATH);
			mInstantTimeLabel.text = SecondsText(INSTANT_TIME_PATH);
		}

		private void OnFriendsPressed(GameObject button)
		{
			Context.Root[TARGET_TYPE_PATH] = "friends";
			Close();
			GameEventManager.Inst.SpawnRelocFriendSelector();
		}

		private void OnAlliancePressed(GameObject button)
		{
			Context.Root[TARGET_TYPE_PATH] = "alliance";
			Close();
			GameEventManager.Inst.SpawnRelocAllianceMemberSelector();
		}

		private void OnRandomPressed(GameObject button)
		{
			Context.Root.ClearData(TARGET_PATH);
			Close();
			GameEventManager.Inst.PurchaseRelocate();
		}

		private static string SecondsText(string path)
		{
			float seconds = Context.Root.GetValueOrElse(path, 0.0f);
			return ((int)Math.Ceiling(seconds)).ToString(CultureInfo.InvariantCulture);
		}
	}
}
