using System.Collections.Generic;
using Game.Controllers.Base;
using Game.Entity;
using Lib.Core.Logging;

namespace Game.UIControllers.ShipFactoryDialog
{
	/// <summary>
	/// The ship factory, where a ship of the base is edited or refitted: its hull's slot group.
	/// </summary>
	public class ShipFactoryDialogController : ShipFactory.Components.ShipFactoryController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ShipFactoryDialogController));

		/// <summary>
		/// Shows the ship with the given id, to refit it or to edit it.
		/// </summary>
		public void LoadDialogFromShipId(string shipId, bool isRefit)
		{
			log.Info("Ship factory opened for ship ", shipId, isRefit ? " (refit)" : " (edit)");
			BaseShipController ship = RootView.Inst.BaseControl.FindObj<BaseShipController>(shipId);
			if (ship == null)
			{
				log.Warn("No ship ", shipId, " in the base");
				return;
			}
			ShowHulls(new List<BaseShipController> { ship }, isRefit);
		}
	}
}
