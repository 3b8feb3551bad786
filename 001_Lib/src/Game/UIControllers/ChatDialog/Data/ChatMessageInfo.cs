namespace Game.UIControllers.ChatDialog.Data
{
	/// <summary>
	/// One line of the chat list: its kind, its sender, its text, and whether it is an announcement
	/// or a private message.
	/// </summary>
	public class ChatMessageInfo
	{
		private readonly ChatMessageType mMessageType;
		private readonly ChatPlayerInfo mPlayer;
		private readonly string mBody;
		private readonly bool mAnnouncement;
		private readonly bool mPrivate;

		/// <summary>
		/// A line with no sender (null player) gets a player that is not valid.
		/// </summary>
		public ChatMessageInfo(ChatMessageType messageType, ChatPlayerInfo player, string body, bool announcement, bool isPrivate)
		{
			mMessageType = messageType;
			mPlayer = player ?? new ChatPlayerInfo(null, null, null);
			mBody = body ?? string.Empty;
			mAnnouncement = announcement;
			mPrivate = isPrivate;
		}

		public ChatMessageType MessageType
		{
			get { return mMessageType; }
		}

		public ChatPlayerInfo Player
		{
			get { return mPlayer; }
		}

		public string Body
		{
			get { return mBody; }
		}

		/// <summary>
		/// A message from the game to every player of the room, shown without a sender.
		/// </summary>
		public bool Announcement
		{
			get { return mAnnouncement; }
		}

		/// <summary>
		/// A message to this player alone.
		/// </summary>
		public bool Private
		{
			get { return mPrivate; }
		}
	}
}
