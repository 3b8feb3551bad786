using Assets.Game.Src.Game.UIControllers;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// The list of friends the base can relocate next to: the ids in "/dialog.relocate.friendIds",
	/// each described under "/dialog.relocate.friendsList.&lt;id&gt;". A row per friend shows the
	/// friend's name; pressing it makes the friend the target ("/dialog.relocate.target.id" and
	/// ".location"), closes the list and buys the relocation.
	/// </summary>
	public class FriendSelectionController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(FriendSelectionController));

		private const string RELOCATE_PATH = "/dialog.relocate";
		private const string FRIEND_IDS_KEY = "friendIds";
		private const string FRIENDS_KEY = "friendsList.";
		private const string TARGET_ID_KEY = "target.id";
		private const string TARGET_LOCATION_KEY = "target.location";

		/// <summary>
		/// Pixels between the centres of two rows of the list.
		/// </summary>
		private const float ROW_SPACING = 60.0f;

		/// <summary>
		/// The inactive row (a label) that Init copies below it for each friend.
		/// </summary>
		[SerializeField]
		private DialogButton mRowTemplate;

		/// <summary>
		/// Lists the friends in "/dialog.relocate.friendIds", a row each, named after the friend's id.
		/// </summary>
		public void Init()
		{
			Context relocateContext = Context.Root.Get(RELOCATE_PATH);
			string friendIds = relocateContext.GetValueOrElse(FRIEND_IDS_KEY, string.Empty);
			log.Info("Friend selection opened with friends ", friendIds);
			int rows = 0;
			foreach (string id in friendIds.Split(','))
			{
				if (id.Length == 0)
				{
					continue;
				}
				mRowTemplate.AddCopy(id, new Vector3(0.0f, -(rows * ROW_SPACING), 0.0f), relocateContext.GetValueOrElse(FRIENDS_KEY + id + ".name", id), Call<GameObject>.Make(OnFriendPressed));
				++rows;
			}
		}

		private void OnFriendPressed(GameObject row)
		{
			Context relocateContext = Context.Root.Get(RELOCATE_PATH);
			relocateContext[TARGET_ID_KEY] = row.name;
			relocateContext[TARGET_LOCATION_KEY] = relocateContext.GetValueOrElse(FRIENDS_KEY + row.name + ".location", string.Empty);
			Close();
			GameEventManager.Inst.PurchaseRelocate();
		}
	}
}
