namespace Game.UIControllers.ChatDialog.Data
{
	/// <summary>
	/// The player who wrote a chat line: their id, name and alliance tag.
	/// </summary>
	public class ChatPlayerInfo
	{
		private readonly string mId;
		private readonly string mName;
		private readonly string mAllianceTag;

		/// <summary>
		/// An empty id makes a player that is not valid (the sender of a line with no player).
		/// </summary>
		public ChatPlayerInfo(string id, string name, string allianceTag)
		{
			mId = id ?? string.Empty;
			mName = name ?? string.Empty;
			mAllianceTag = allianceTag ?? string.Empty;
		}

		public string Id
		{
			get { return mId; }
		}

		/// <summary>
		/// Whether this is a player at all: one with an id.
		/// </summary>
		public bool IsValid
		{
			get { return mId.Length > 0; }
		}

		/// <summary>
		/// Whether this is the player of this client (the settings' USER_ID).
		/// </summary>
		public bool IsLocalPlayer
		{
			get { return IsValid && mId == Config.Inst.USER_ID; }
		}

		/// <summary>
		/// The name alone, as the alliance's own room shows it.
		/// </summary>
		public string TaglessName
		{
			get { return mName; }
		}

		/// <summary>
		/// The name after the alliance tag in brackets ("[TAG] Name"), or the name alone without a tag.
		/// </summary>
		public string FullName
		{
			get { return mAllianceTag.Length == 0 ? mName : "[" + mAllianceTag + "] " + mName; }
		}
	}
}
