using Lib.Core.Logging;

namespace Game.Controllers.Base
{
	/// <summary>
	/// The server's offer to buy missing resources with coins ("bps"): "resCost" coins for
	/// "totalRes" resources for "purchaserType". The gateway has no command for the answer, so the
	/// player's answer is kept in the offer's own context, as "accepted".
	/// </summary>
	public class BuyBulkResourcesController : GameController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(BuyBulkResourcesController));

		public void AcceptPurchase(bool accept)
		{
			CurrentContext["accepted"] = accept;
			log.Info("Bulk resource purchase ", Id, accept ? " accepted" : " declined");
		}
	}
}
