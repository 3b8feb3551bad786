namespace Game.Controllers.Base
{
	/// <summary>
	/// A component equipped in a slot of a ship.
	/// </summary>
	public class EquipedComponent
	{
	}
}
