using System.Collections.Generic;
using Game.Controllers.Base;
using Game.Entity;
using Lib.Core.Logging;

namespace Game.UIControllers.ShipFactoryHullSelectorDialog
{
	/// <summary>
	/// The ship factory's first step: choosing the hull of a new ship among the base's hulls
	/// (its ships, less the edit instances), one slot group each in name order.
	/// </summary>
	public class ShipFactoryHullSelectorDialogController : ShipFactory.Components.ShipFactoryController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ShipFactoryHullSelectorDialogController));

		/// <summary>
		/// Sets the selector up once it has opened.
		/// </summary>
		public void Init()
		{
			log.Info("Hull selector opened");
			List<BaseShipController> hulls = new List<BaseShipController>();
			foreach (BaseShipController ship in RootView.Inst.BaseControl.FindAllObjectsOf<BaseShipController>())
			{
				if (!(ship is EditHullController))
				{
					hulls.Add(ship);
				}
			}
			ShowHulls(hulls, false);
		}
	}
}
