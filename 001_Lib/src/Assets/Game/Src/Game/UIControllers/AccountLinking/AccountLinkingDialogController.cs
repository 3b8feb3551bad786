using Game.UIControllers;
using Lib.Core.Logging;
using Lib.Core.Process;
using UnityEngine;

namespace Assets.Game.Src.Game.UIControllers.AccountLinking
{
	/// <summary>
	/// The dialog that offers a guest to link the game to an account: its Google button opens the
	/// Google sign-in window, and the dialog closes once Google is the primary account.
	/// </summary>
	public class AccountLinkingDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(AccountLinkingDialogController));

		[SerializeField]
		private DialogButton mGoogleButton;

		private void Awake()
		{
			mGoogleButton.OnClicked = Call<GameObject>.Make(OnGooglePressed);
		}

		/// <summary>
		/// Takes what the linking does with the guest's base, which is logged.
		/// </summary>
		public void Init(AccountLinkType linkType)
		{
			log.Info("Account linking opened: ", linkType);
		}

		private void OnGooglePressed(GameObject button)
		{
			GameEventManager.Inst.ShowLinkToGoogleDialog(Close);
		}
	}
}
