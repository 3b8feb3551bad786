using Game.Controllers.Base;

namespace Game.UIControllers.CancelProcessConfirmationDialog
{
	/// <summary>
	/// The message box that asks to confirm cancelling a module's process (a build or a refit);
	/// its texts and buttons come from the context like any message box.
	/// </summary>
	public class CancelProcessConfirmationDialogController : GenericPopupDialogController
	{
		private ModuleController mModule;

		/// <summary>
		/// Sets the module whose process would be cancelled.
		/// </summary>
		public void InitProcessDialog(ModuleController module)
		{
			mModule = module;
		}
	}
}
