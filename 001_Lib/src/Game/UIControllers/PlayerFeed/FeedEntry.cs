using Lib.Core.Process;

namespace Game.UIControllers.PlayerFeed
{
	/// <summary>
	/// One event of the player's feed.
	/// </summary>
	public class FeedEntry
	{
		private readonly string mType;
		private readonly string mText;
		private readonly long mTime;
		private readonly Call mOnClick;
		private readonly string mRefId;

		public FeedEntry(string type, string text, long time, Call onClick, string refId)
		{
			mType = type;
			mText = text;
			mTime = time;
			mOnClick = onClick;
			mRefId = refId;
		}

		public string Type
		{
			get { return mType; }
		}

		public string Text
		{
			get { return mText; }
		}

		/// <summary>
		/// Server time in ms.
		/// </summary>
		public long Time
		{
			get { return mTime; }
		}

		/// <summary>
		/// What choosing the entry does; null when nothing.
		/// </summary>
		public Call OnClick
		{
			get { return mOnClick; }
		}

		public string RefId
		{
			get { return mRefId; }
		}
	}
}
