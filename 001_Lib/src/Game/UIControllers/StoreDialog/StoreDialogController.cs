using Lib.Core.Logging;

namespace Game.UIControllers.StoreDialog
{
	/// <summary>
	/// The construction store: the modules and blueprints the base can build, by tab.
	/// </summary>
	public class StoreDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(StoreDialogController));

		/// <summary>
		/// Opens the store at the tab with the blueprint selected (either may be null).
		/// </summary>
		public void Init(string tab, string blueprintId)
		{
			log.Info("Store opened at tab ", tab, ", blueprint ", blueprintId);
		}
	}
}
