using UnityEngine;
using Lib.Core.Utils;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Engine.GameData;
using Game.Entity;
using Game.Descriptor.Framework;
using Game.Comms.Framework;


using Game.UIControllers.BuyCoins.Platform.Implementation;

namespace Game.UIControllers.BuyCoins.Platform
{
	/// <summary>
	/// Base for the store-specific purchase flow. The dialog controller talks only to this type, so
	/// a new store needs a subclass and a case in CreateController.
	/// </summary>
	public abstract class BuyCoinsPlatformController : Disposable
	{
		protected BuyCoinsDialogController mController;
		
		protected BuyCoinsPlatformController() : base()
		{
		}
		
		/// <summary>
		/// Initialize the instance
		/// </summary>
		/// <param name="controller">Core controller</param>
		public virtual void Init(BuyCoinsDialogController controller)
		{
			// Subclasses that override Init must call this first, since later steps and callbacks
			// read mController.
			mController = controller;
		}

		/// <summary>
		/// Dispose of all disposable objects
		/// </summary>
		public override void Dispose()
		{
			// Subclasses dispose the base first and then release their own hooks, so anything
			// added here runs before that cleanup.
			base.Dispose();
		}

		/// <summary>
		/// Selects the instance of platform specific controller instance
		/// </summary>
		/// <returns>A newly initialized controller</returns>
		public static BuyCoinsPlatformController CreateController(BuyCoinsDialogController controller)
		{
			// Only the Google controller is ever created here, whatever the device. The null
			// controller is never picked by this method.
			BuyCoinsPlatformController retVal = null;
			retVal = new GoogleBuyCoinsPlatformController();
			// Init runs before the caller gets the instance, so subclasses may register events and
			// start billing inside Init.
			retVal.Init(controller);
			return retVal;
		}
		
		/// <summary>
		/// Loads the blocks
		/// </summary>
		/// <param name="callback">Callback</param>
		public abstract void LoadBlocks(Call<FrameworkTopupFullDescr> callback);
		
		/// <summary>
		/// Called when the blocks are loaded from custom sever
		/// </summary>
		/// <param name="resp"></param>
		public abstract void OnBlocksLoaded(FrameworkResponse resp, Call<FrameworkTopupFullDescr> callback);
		
		/// <summary>
		/// Starts purchasing of a block given
		/// </summary>
		/// <returns><c>true</c>, if purchase successfully initiated, <c>false</c> otherwise.</returns>
		/// <param name="creditBlock">The block to purchase.</param>
		/// <param name="transactionId">Transaction identifier.</param>
		/// <param name="currentCoins">Current coins.</param>
		public abstract bool StartPurchase(FrameworkCreditsBlockDescr creditBlock, string transactionId, string currentCoins);

		/// <summary>
		/// Gets the purchase status
		/// </summary>
		/// <returns>The current purchase status</returns>
		public abstract PurchaseStatus GetPurchaseStatus();

		/// <summary>
		/// Gets the label for current purchase status.
		/// </summary>
		/// <returns>The purchase status label.</returns>
		public abstract string GetPurchaseStatusLabel();
	}
}
