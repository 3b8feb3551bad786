namespace Game.Controllers.Base
{
	/// <summary>
	/// The player's own details, kept by the base controller.
	/// </summary>
	public class PlayerInfo
	{
		public string PlayerName { get; set; }
	}
}
