using Lib.Core.Logging;

namespace Game.UIControllers.StoreDialog
{
	/// <summary>
	/// The construction store: the modules and blueprints the base can build, by tab.
	/// </summary>
	public class StoreDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(StoreDialogController));

		private string mTab;
		private string mBlueprintId;

		/// <summary>
		/// Opens the store at the tab with the blueprint selected (either may be null).
		/// </summary>
		public void Init(string tab, string blueprintId)
		{
			mTab = tab;
			mBlueprintId = blueprintId;
			log.Info("Store opened at tab ", tab, ", blueprint ", blueprintId);
		}
	}
}
