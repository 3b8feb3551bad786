using UnityEngine;
using Lib.Core.Utils;
using Lib.Core.Logging;
using Lib.Core.Process;
using Game.Descriptor.Framework;

namespace Game.UIControllers.BuyCoins.Platform.Implementation
{
    /// <summary>
    /// A placeholder controller that does nothing: loading never calls back, and every purchase
    /// reads as CANCELLED.
    /// </summary>
    public sealed class NullBuyCoinsPlatformController : BuyCoinsPlatformController
    {
    	public override void LoadBlocks(Call<FrameworkTopupFullDescr> callback)
    	{
		}
    	
    	public override void OnBlocksLoaded(global::Game.Comms.Framework.FrameworkResponse resp, Call<FrameworkTopupFullDescr> callback)
    	{
			
		}
    	
    	public override bool StartPurchase(FrameworkCreditsBlockDescr creditBlock, string transactionId, string currentCoins)
    	{
			// Reports that the purchase started even though no purchase is made. Callers then poll
			// GetPurchaseStatus and get CANCELLED.
			return true;
		}
		
		/// <summary>
		/// Gets the purchase status
		/// </summary>
		/// <returns>The current purchase status</returns>
		public override PurchaseStatus GetPurchaseStatus()
		{
			return PurchaseStatus.CANCELLED;
		}
		
		/// <summary>
		/// Gets the label for current purchase status.
		/// </summary>
		/// <returns>The purchase status label.</returns>
		public override string GetPurchaseStatusLabel()
		{
			return string.Empty;
		}
	}
}
