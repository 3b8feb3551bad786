namespace Game.Controllers.Base
{
	/// <summary>
	/// A ship of the base.
	/// </summary>
	public class BaseShipController : BaseObjectController
	{
	}
}
