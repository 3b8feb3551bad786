namespace Game.Controllers.Base
{
	/// <summary>
	/// A hull being put together in the ship factory.
	/// </summary>
	public class EditHullController : BaseShipController
	{
	}
}
