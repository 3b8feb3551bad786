using System.Collections.Generic;
using Lib.Core.Logging;
using Lib.Core.Process;

namespace Game.UIControllers.PlayerFeed
{
	/// <summary>
	/// The player's feed (RootView.FeedManager): the past events the player settings list, newest
	/// first.
	/// </summary>
	public class FeedManager
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(FeedManager));

		private readonly List<FeedEntry> mEntries = new List<FeedEntry>();

		/// <summary>
		/// The entries, newest first.
		/// </summary>
		public IList<FeedEntry> Entries
		{
			get { return mEntries.AsReadOnly(); }
		}

		/// <summary>
		/// Adds an event of the given type at its server time in ms; onClick is what choosing the
		/// entry does, refId what it refers to (an opponent, a prize, ...).
		/// </summary>
		public void AddFeedData(string type, string text, long time, Call onClick = null, string refId = null)
		{
			int index = mEntries.FindIndex(entry => entry.Time < time);
			mEntries.Insert(index < 0 ? mEntries.Count : index, new FeedEntry(type, text, time, onClick, refId));
			log.Info("Feed ", type, ": ", text);
		}
	}
}
