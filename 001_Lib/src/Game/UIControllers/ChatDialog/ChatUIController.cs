using Lib.Core.Logging;
using UnityEngine;

namespace Game.UIControllers.ChatDialog
{
	/// <summary>
	/// The chat (RootView.ChatController). Its rows and rooms come with the chat screens; until
	/// then a move is logged.
	/// </summary>
	public class ChatUIController : MonoBehaviour
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ChatUIController));

		/// <summary>
		/// The base moved: the chat follows it to the rooms of its new planet.
		/// </summary>
		public void UpdateForRelocate(string planetId)
		{
			log.Info("Chat moves to planet ", planetId);
		}
	}
}
