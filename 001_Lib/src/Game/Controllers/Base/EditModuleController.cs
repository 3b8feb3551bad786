namespace Game.Controllers.Base
{
	/// <summary>
	/// A module being refitted on the module screen: its "slots" take its components.
	/// </summary>
	public class EditModuleController : ModuleController
	{
	}
}
