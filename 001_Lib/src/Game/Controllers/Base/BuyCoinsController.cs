namespace Game.Controllers.Base
{
	/// <summary>
	/// The base's coin store.
	/// </summary>
	public class BuyCoinsController : GameController
	{
		private const int NO_TRANSACTION = -1;

		/// <summary>
		/// The coin purchase under way ("transactionId"); -1 when there is none.
		/// </summary>
		public int GetCurrentTransactionId()
		{
			return CurrentContext.GetValueOrElse("transactionId", NO_TRANSACTION);
		}
	}
}
