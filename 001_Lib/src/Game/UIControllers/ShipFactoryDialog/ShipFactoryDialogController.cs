using Lib.Core.Logging;

namespace Game.UIControllers.ShipFactoryDialog
{
	/// <summary>
	/// The ship factory, where a ship of the base is edited or refitted.
	/// </summary>
	public class ShipFactoryDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ShipFactoryDialogController));

		private string mShipId;
		private bool mIsRefit;

		/// <summary>
		/// Shows the ship with the given id, to refit it or to edit it.
		/// </summary>
		public void LoadDialogFromShipId(string shipId, bool isRefit)
		{
			mShipId = shipId;
			mIsRefit = isRefit;
			log.Info("Ship factory opened for ship ", shipId, isRefit ? " (refit)" : " (edit)");
		}
	}
}
