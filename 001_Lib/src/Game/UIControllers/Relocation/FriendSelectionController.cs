using Lib.Core.Logging;
using Lib.Engine.GameData;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// The list of friends the base can relocate next to: the ids in "/dialog.relocate.friendIds",
	/// each described under "/dialog.relocate.friendsList.&lt;id&gt;".
	/// </summary>
	public class FriendSelectionController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(FriendSelectionController));

		private const string FRIEND_IDS_PATH = "/dialog.relocate.friendIds";

		/// <summary>
		/// Opens the list for the friends in "/dialog.relocate.friendIds" (logged).
		/// </summary>
		public void Init()
		{
			log.Info("Friend selection opened with friends ", Context.Root.GetValueOrElse(FRIEND_IDS_PATH, string.Empty));
		}
	}
}
