using System.Text;
using Game.UIControllers.ChatDialog.Data;
using Lib.Core.Logging;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.ChatDialog
{
	/// <summary>
	/// The chat (RootView.ChatController): the settings and colours its rows are drawn with, and
	/// the players the player ignores. Its rooms come with the chat screens; until then a move is
	/// logged.
	/// </summary>
	public class ChatUIController : MonoBehaviour
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ChatUIController));

		/// <summary>
		/// The players the player ignores, in the game data: a key per player id, ignored while its
		/// value is 1 or true.
		/// </summary>
		private const string IGNORED_PATH = "/instances.chat.ignored.";

		[SerializeField] private bool mIgnoreIconEnabled = true;
		[SerializeField] private bool mScrollViewEnabled = true;
		/// <summary>
		/// NGUI colours as hex "rrggbb", for the colour tags in a row's text.
		/// </summary>
		[SerializeField] private string mPlayerNameColourStr = "ffcc00";
		[SerializeField] private string mHyperlinkColourStr = "00ccff";
		[SerializeField] private Color mAnnouncementMessageColour = new Color(1.0f, 0.85f, 0.2f, 1.0f);
		[SerializeField] private Color mPrivateMessageColour = new Color(1.0f, 0.6f, 1.0f, 1.0f);
		[SerializeField] private Color mChatMessageColour = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		[SerializeField] private Color mSystemMessageColour = new Color(0.7f, 0.7f, 0.7f, 1.0f);
		[SerializeField] private Color mSystemPlayerLineColour = new Color(0.6f, 0.8f, 1.0f, 1.0f);

		/// <summary>
		/// Whether the rows show the buttons that ignore and un-ignore a message's sender.
		/// </summary>
		public bool IgnoreIconEnabled
		{
			get { return mIgnoreIconEnabled; }
		}

		/// <summary>
		/// Whether the list can be dragged; rows with a map link follow it.
		/// </summary>
		public bool ScrollViewEnabled
		{
			get { return mScrollViewEnabled; }
		}

		/// <summary>
		/// The colour of a sender's name written in the message's text, as hex "rrggbb".
		/// </summary>
		public string PlayerNameColourStr
		{
			get { return mPlayerNameColourStr; }
		}

		public Color AnnouncementMessageColour
		{
			get { return mAnnouncementMessageColour; }
		}

		public Color PrivateMessageColour
		{
			get { return mPrivateMessageColour; }
		}

		public Color ChatMessageColour
		{
			get { return mChatMessageColour; }
		}

		/// <summary>
		/// Whether the player ignores the given player (never one that is not valid).
		/// </summary>
		public bool IsPlayerIgnored(ChatPlayerInfo player)
		{
			if (player == null || !player.IsValid)
			{
				return false;
			}
			return Context.Root.IsFlagSet(IGNORED_PATH + player.Id);
		}

		/// <summary>
		/// The colour of a line from the chat itself: one for lines about a player, one for the others.
		/// </summary>
		public Color GetColorForSystemMessage(ChatMessageType messageType)
		{
			return messageType == ChatMessageType.SystemPlayerLine ? mSystemPlayerLineColour : mSystemMessageColour;
		}

		/// <summary>
		/// Appends the link's text to the builder, coloured and underlined with NGUI's tags.
		/// </summary>
		public void WrapHyperlink(string link, StringBuilder builder)
		{
			builder.Append('[').Append(mHyperlinkColourStr).Append("][u]").Append(link).Append("[/u][-]");
		}

		/// <summary>
		/// The base moved: the chat follows it to the rooms of its new planet.
		/// </summary>
		public void UpdateForRelocate(string planetId)
		{
			log.Info("Chat moves to planet ", planetId);
		}
	}
}
