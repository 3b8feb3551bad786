namespace Game.Descriptor.Framework
{
	/// <summary>
	/// One block of coins for sale: its id, the store's product id (google_sku) and its cost as
	/// shown; the store's price and currency replace the cost once the store knows the product.
	/// </summary>
	public class FrameworkCreditsBlockDescr
	{
		public int blockid;
		public string google_sku;
		public string cost;
		public string google_price;
		public string google_currency;
	}
}
