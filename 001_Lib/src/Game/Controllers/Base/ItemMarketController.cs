namespace Game.Controllers.Base
{
	/// <summary>
	/// The base's item market: under "cat" a node per category ("key", "visType", "sortOrder",
	/// "hasNew" 1 while it has new content).
	/// </summary>
	public class ItemMarketController : GameController
	{
	}
}
