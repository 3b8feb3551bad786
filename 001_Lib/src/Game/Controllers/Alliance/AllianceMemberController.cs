namespace Game.Controllers.Alliance
{
	/// <summary>
	/// A member of the player's alliance: "playerId", "level", "name", "location" and "culled".
	/// </summary>
	public class AllianceMemberController : GameController
	{
		public string PlayerId
		{
			get { return CurrentContext.GetValueOrElse("playerId", string.Empty); }
		}

		public int Level
		{
			get { return CurrentContext.GetValueOrElse("level", 0); }
		}
	}
}
