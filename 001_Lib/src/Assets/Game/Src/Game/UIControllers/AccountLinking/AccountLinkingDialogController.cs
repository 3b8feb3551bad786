using Game.UIControllers;
using Lib.Core.Logging;

namespace Assets.Game.Src.Game.UIControllers.AccountLinking
{
	/// <summary>
	/// The dialog that offers a guest to link the game to an account.
	/// </summary>
	public class AccountLinkingDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(AccountLinkingDialogController));

		private AccountLinkType mLinkType;

		/// <summary>
		/// Sets what the linking does with the guest's base.
		/// </summary>
		public void Init(AccountLinkType linkType)
		{
			mLinkType = linkType;
			log.Info("Account linking opened: ", linkType);
		}
	}
}
