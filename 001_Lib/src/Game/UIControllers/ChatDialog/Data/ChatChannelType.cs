namespace Game.UIControllers.ChatDialog.Data
{
	/// <summary>
	/// The chat rooms a message is shown in.
	/// </summary>
	public enum ChatChannelType
	{
		/// <summary>
		/// The room of the planet the base is on.
		/// </summary>
		Planet,
		/// <summary>
		/// The room of the sector the base is in.
		/// </summary>
		Sector,
		/// <summary>
		/// A room of a group of players.
		/// </summary>
		Group,
		/// <summary>
		/// The player's alliance's room.
		/// </summary>
		Alliance,
	}
}
