using Lib.Core.Logging;

namespace Game.UIControllers.ShipFactoryHullSelectorDialog
{
	/// <summary>
	/// The ship factory's first step: choosing the hull of a new ship.
	/// </summary>
	public class ShipFactoryHullSelectorDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ShipFactoryHullSelectorDialogController));

		/// <summary>
		/// Sets the selector up once it has opened.
		/// </summary>
		public void Init()
		{
			log.Info("Hull selector opened");
		}
	}
}
