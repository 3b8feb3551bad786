using System;
using System.Globalization;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// The relocation screen. It shows the seconds left until the next free relocation and until
	/// an instant one is possible, from the timers under "/dialog.relocate".
	/// </summary>
	public class RelocationController : DialogController
	{
		private const string FREE_TIME_PATH = "/dialog.relocate.freeTimeRemaining.progress";
		private const string INSTANT_TIME_PATH = "/dialog.relocate.instTimeRemaining.progress";

		[SerializeField]
		private UILabel mFreeTimeLabel;

		[SerializeField]
		private UILabel mInstantTimeLabel;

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

		private static string SecondsText(string path)
		{
			float seconds = Context.Root.GetValueOrElse(path, 0.0f);
			return ((int)Math.Ceiling(seconds)).ToString(CultureInfo.InvariantCulture);
		}
	}
}
