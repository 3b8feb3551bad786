using Game.Controllers.Base;

namespace Game.UIControllers.CancelProcessConfirmationDialog
{
	/// <summary>
	/// The message box that asks to confirm cancelling a module's process (a build or a refit);
	/// its texts and buttons come from the context like any message box.
	/// </summary>
	public class CancelProcessConfirmationDialogController : GenericPopupDialogController
	{
		/// <summary>
		/// Takes the module whose process would be cancelled; the dialog keeps nothing of it.
		/// </summary>
		public void InitProcessDialog(ModuleController module)
		{
		}
	}
}
