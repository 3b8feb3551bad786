namespace Game.Controllers
{
	/// <summary>
	/// The game's features switched on or off for the player: each feature is a key of the node,
	/// on when it holds 1 or true (e.g. {"class":"GameFeatureController","events":1}).
	/// </summary>
	public class GameFeatureController : GameController
	{
		public bool IsEnabled(string feature)
		{
			return CurrentContext.IsFlagSet(feature);
		}
	}
}
