namespace Game.Controllers.Base
{
	/// <summary>
	/// An object placed in the player's base (a module, a ship, ...): a node under
	/// /instances.base.
	/// </summary>
	public class BaseObjectController : GameController
	{
	}
}
