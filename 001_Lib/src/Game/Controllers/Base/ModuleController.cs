namespace Game.Controllers.Base
{
	/// <summary>
	/// A module of the base; "building" holds "build" while it is built and "edit" while it is
	/// refitted.
	/// </summary>
	public class ModuleController : BaseObjectController
	{
	}
}
