namespace Game.UIControllers.ChatDialog.Data
{
	/// <summary>
	/// The kinds of line in the chat list.
	/// </summary>
	public enum ChatMessageType
	{
		/// <summary>
		/// A message a player (or an announcement) wrote in a room.
		/// </summary>
		Chat,
		/// <summary>
		/// A line from the chat itself, about no one in particular.
		/// </summary>
		System,
		/// <summary>
		/// A line from the chat about a player, who can be ignored from it.
		/// </summary>
		SystemPlayerLine,
	}
}
