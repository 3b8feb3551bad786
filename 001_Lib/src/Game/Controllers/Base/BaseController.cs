namespace Game.Controllers.Base
{
	/// <summary>
	/// The controller of the player's base, reached through RootView.Inst.BaseControl.
	/// </summary>
	public class BaseController
	{
		public PlayerInfo PlayerInfo { get; set; }
	}
}
