using Game.Controllers.Base;
using Lib.Core.Logging;
using UnityEngine;

namespace Game.UIControllers.BuyCoins
{
	/// <summary>
	/// The coin store, opened for the base's coin store controller. It can point out that coins
	/// buy the resources a purchase lacks.
	/// </summary>
	public class BuyCoinsDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(BuyCoinsDialogController));

		/// <summary>
		/// Shown when the store was opened for a purchase that lacks resources.
		/// </summary>
		[SerializeField]
		private GameObject mResourceHighlight;

		private BuyCoinsController mBuyCoinsController;

		/// <summary>
		/// Binds the store to its controller and shows or hides the resource highlight.
		/// </summary>
		public void Init(BuyCoinsController buyCoinsController, bool showResourceHighlight)
		{
			mBuyCoinsController = buyCoinsController;
			mResourceHighlight.SetActive(showResourceHighlight);
			log.Info("Coin store opened for ", buyCoinsController != null ? buyCoinsController.FullContextStr : "no controller");
		}

		/// <summary>
		/// The server has completed the coin purchase; the store is closed next.
		/// </summary>
		public void OnCompleted()
		{
			log.Info("Coin purchase completed");
		}
	}
}
