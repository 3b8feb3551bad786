/*
 * Fills in and measures one row of the chat list from a ChatMessageInfo. Init must run first,
 * because SetData relies on the cached transform and on mController for colours, ignore state and
 * link wrapping. SetData picks one of three layouts by message type, sets the channel's room icon,
 * then measures the row into Height. Chat bodies are scanned for a location link made of three
 * comma-separated numbers. When the link names a valid map, the controller wraps it and the body
 * collider is turned on so OnHyperlinkClick can navigate there.
 */
using System;
using UnityEngine;
using Lib.Core.Utils;
using Lib.Core.Logging;
using Lib.Engine.GameData;
using Lib.Core.Process;
using System.Text.RegularExpressions;
using Game.UIControllers.ChatDialog.Data;
using Game.Entity;
using Game.Comms;
using Assets.Game.Src.Game.UIControllers;

namespace Game.UIControllers.ChatDialog.Components
{
	public sealed class ChatRowController : MonoBehaviour
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ChatRowController));
		
		#region Events
		/// <summary>
		/// Raised when the player asks to ignore or unignore the message's sender
		/// </summary>
		public event OnIgnoreUserDelegate OnIgnoreUser;
		#endregion
		
		#region Private Fields
		/// <summary>
		/// Matches a location link such as 1234,56,7: group 1 is a map id of three or more digits,
		/// and groups 2 and 3 are one to three digits each. "12,5,5" does not match because its
		/// first number is too short.
		/// </summary>
		private static readonly Regex LOCATION_HYPERLINK_EXP = new Regex(@"([0-9]{3,})\,([0-9]{1,3})\,([0-9]{1,3})", RegexOptions.Singleline);
		#endregion

		#region Private Serialised Field
		[SerializeField] private UIWidget OwnerWidgit = null;
		[SerializeField] private TweenAlpha AlphaTween = null;
		[SerializeField] private UISprite RoomIcon = null;
		[SerializeField] private UIDragScrollView DragScrollView = null;
		
		[SerializeField] private UIWidget IgnoreButton = null;
		[SerializeField] private UIWidget UnignoreButton = null;
		[SerializeField] private UIWidget IgnoreButtonBoarder = null;
		
		[SerializeField] private UILabel NameLabel = null;
		[SerializeField] private UILabel BodyLabel = null;
		[SerializeField] private Collider BodyCollider = null;
		[SerializeField] private UILabel SysMessageLabel = null;
		[SerializeField] private UILabel SysMsgWithButton = null;
		
		[SerializeField] private string SectorSpriteName = String.Empty;
		[SerializeField] private string PlanetSpriteName = string.Empty;
		[SerializeField] private string GroupSpriteName = string.Empty;
		#endregion
		
		#region Private Fields
		/// <summary>
		/// Kept from SetData so OnHyperlinkClick can reuse the matched numbers; it is null when the
		/// body has no valid link.
		/// </summary>
		private Match mHyperlinkMatch = null;
		/// <summary>
		/// Row height in local units, set by RecalculateHeight at the end of each SetData.
		/// </summary>
		private float mHeight = 0.0f;
		private Transform mTransform = null;
		private ChatUIController mController = null;
		private ChatMessageInfo mMessageInfo = null;
		#endregion
		
		#region Getter
		public float Height { get { return mHeight; } }
		public Transform CachedTransform { get { return mTransform; } }
		public UIWidget Widgit { get { return OwnerWidgit; } }
		public TweenAlpha AlphaAnimator { get { return AlphaTween; } }
		#endregion

		#region MonoBehaviour
		/// <summary>
		/// The drag scroll view starts disabled. SetData turns it on only for rows with a valid
		/// link, following mController.ScrollViewEnabled.
		/// </summary>
		public void Init(ChatUIController controller, UIScrollView scrollView)
		{
			mTransform = transform;
			mController = controller;
			if (DragScrollView != null)
			{
				DragScrollView.scrollView = scrollView;
				DragScrollView.enabled = false;
			}

			// Empty sprite names become null, so a channel with no configured sprite leaves the
			// room icon hidden.
			if(String.IsNullOrEmpty(SectorSpriteName))
			{
				SectorSpriteName = null;
			}
			if(String.IsNullOrEmpty(PlanetSpriteName))
			{
				PlanetSpriteName = null;
			}
			if(String.IsNullOrEmpty(GroupSpriteName))
			{
				GroupSpriteName = null;
			}
		}
		#endregion

		#region NGUI Event callbacks
		public void OnIgnoreButtonClick()
		{
			// Nothing is raised when ignoring is disabled, nobody listens, or the player is
			// invalid or is the local player.
			if(mController == null || !mController.IgnoreIconEnabled)
			{
				return;
			}
			
			if(OnIgnoreUser != null)
			{
				if(mMessageInfo.Player.IsValid)
				{
					if(!mMessageInfo.Player.IsLocalPlayer)
					{
						// True asks to ignore the sender; OnUnIgnoreButtonClick passes false for
						// the same player.
						OnIgnoreUser(mMessageInfo.Player, true);
					}
				}
			}
		}

		public void OnUnIgnoreButtonClick()
		{
			if(mController == null || !mController.IgnoreIconEnabled)
			{
				return;
			}
			
			if(OnIgnoreUser != null)
			{
				if(mMessageInfo.Player.IsValid)
				{
					if(!mMessageInfo.Player.IsLocalPlayer)
					{
						OnIgnoreUser(mMessageInfo.Player, false);
					}
				}
			}
		}
		#endregion
		
		#region Public
		public void SetData(ChatMessageInfo info, ChatChannelType channel)
		{
			// The collider, scroll and link state are reset first so nothing from an earlier
			// SetData call on this row carries over.
			BodyCollider.enabled = false;
			ScrollViewEnabled(false);
			mHyperlinkMatch = null;
			mMessageInfo = info;
			
			switch(mMessageInfo.MessageType)
			{
				case ChatMessageType.Chat:
				{
					SetupChatMessage(channel);
					break;
				}
				case ChatMessageType.SystemPlayerLine:
				{
					SetupPlayerLineSystemMessage();
					break;
				}
				// Every message type other than Chat and SystemPlayerLine uses the plain system
				// layout with the ignore buttons hidden.
				default:
				{
					SetupSystemMessage();
					break;
				}
			}
			
			// Setup the room icon if needed
			if(RoomIcon != null)
			{
				string spriteName = null;
				// Channels other than Planet, Sector and Group leave spriteName null, which hides
				// the icon.
				switch(channel)
				{
					case ChatChannelType.Planet:
						spriteName = PlanetSpriteName;
						break;
					case ChatChannelType.Sector:
						spriteName = SectorSpriteName;
						break;
					case ChatChannelType.Group:
						spriteName = GroupSpriteName;
						break;
				}
				
				if(!String.IsNullOrEmpty(spriteName))
				{
					RoomIcon.spriteName = spriteName;
					RoomIcon.enabled = true;
				}
				else
				{
					RoomIcon.enabled = false;
				}
			}
			// Measured last, after the layout has chosen which labels are enabled and set their
			// text.
			RecalculateHeight();
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Each measured widget's four world corners are converted into row-local space, and the
		/// height is the spread of their y values. minY and maxY start at 0, so the row origin is
		/// always inside the range. For example, body corners from y -40 to 0 and an icon from -20
		/// to 2 give a height of 42. Null widgets are skipped.
		/// </summary>
		private void RecalculateHeight()
		{
			float minY = 0.0f;
			float maxY = 0.0f;
			
			var toLocal = mTransform.worldToLocalMatrix;
			Action<UIWidget> getSize = (w) =>
			{
				if(w != null)
				{
					Vector3[] worldCorners = w.worldCorners;
					for (int corner = 0; corner < 4; ++corner)
					{
						Vector3 v = toLocal.MultiplyPoint3x4(worldCorners[corner]);
						minY = Mathf.Min(v.y, minY);
						maxY = Mathf.Max(v.y, maxY);
					}
				}
			};
			getSize(RoomIcon);
			// Only the active layout's widgets are measured. The ignore border counts only under
			// the same conditions that make it visible.
			if(mMessageInfo.MessageType == ChatMessageType.Chat)
			{
				getSize(BodyLabel);
				if(!mMessageInfo.Player.IsLocalPlayer && !mMessageInfo.Announcement && mController != null && mController.IgnoreIconEnabled)
				{
					getSize(IgnoreButtonBoarder);
				}
			}
			else if(mMessageInfo.MessageType == ChatMessageType.SystemPlayerLine)
			{
				getSize(SysMsgWithButton);
				if(!mMessageInfo.Player.IsLocalPlayer && mController != null && mController.IgnoreIconEnabled)
				{
					getSize(IgnoreButtonBoarder);
				}
			}
			else
			{
				getSize(SysMessageLabel);
			}
			mHeight = maxY - minY;
		}

		private void HideIgnoreButtons()
		{
			if (IgnoreButton != null)
			{
				IgnoreButton.gameObject.SetActive(false);
			}
			
			if (IgnoreButtonBoarder != null)
			{
				IgnoreButtonBoarder.gameObject.SetActive(false);
			}
			
			if (UnignoreButton != null)
			{
				UnignoreButton.gameObject.SetActive(false);
			}
		}
		
		/// <summary>
		/// For an ignored sender, Unignore is shown and Ignore is hidden; otherwise the reverse.
		/// The border shows in both cases. Rows of other message types are left unchanged.
		/// </summary>
		public void UpdateIgnoreButtonState()
		{
			if(mController == null || !mController.IgnoreIconEnabled)
			{
				HideIgnoreButtons();
				return;
			}
			
			if(mMessageInfo.MessageType == ChatMessageType.Chat || mMessageInfo.MessageType == ChatMessageType.SystemPlayerLine)
			{	
				if(mMessageInfo.Player.IsLocalPlayer)
				{
					HideIgnoreButtons();
				}
				else
				{
					bool ignored = mController.IsPlayerIgnored(mMessageInfo.Player);

					if (IgnoreButton != null)
					{
						IgnoreButton.gameObject.SetActive(!ignored);
					}

					if (IgnoreButtonBoarder != null)
					{
						IgnoreButtonBoarder.gameObject.SetActive(true);
					}

					if (UnignoreButton != null)
					{
						UnignoreButton.gameObject.SetActive(ignored);
					}
				}
			}
		}
		
		/// <summary>
		/// Shows the text in SysMsgWithButton and keeps the ignore buttons in step with the
		/// message's player.
		/// </summary>
		private void SetupPlayerLineSystemMessage()
		{
			if(NameLabel != null)
			{
				NameLabel.enabled = false;
			}
			BodyLabel.enabled = false;
			SysMessageLabel.enabled = false;
			
			UpdateIgnoreButtonState();
			SysMsgWithButton.enabled = true;
			SysMsgWithButton.text = mMessageInfo.Body;
			SysMsgWithButton.color = mController.GetColorForSystemMessage(mMessageInfo.MessageType);
		}
		
		private void SetupSystemMessage()
		{
			if(NameLabel != null)
			{
				NameLabel.enabled = false;
			}
			BodyLabel.enabled = false;
			SysMsgWithButton.enabled = false;
			HideIgnoreButtons();
			
			SysMessageLabel.enabled = true;
			SysMessageLabel.text = mMessageInfo.Body;
			SysMessageLabel.color = mController.GetColorForSystemMessage(mMessageInfo.MessageType);
		}
		
		private void SetupChatMessage(ChatChannelType channel)
		{
			SysMessageLabel.enabled = false;
			SysMsgWithButton.enabled = false;
			
			if(NameLabel != null)
			{
				NameLabel.enabled = true;
			}
			BodyLabel.enabled = true;
			// Your own messages and announcements never get ignore buttons.
			if(mMessageInfo.Player.IsLocalPlayer || mMessageInfo.Announcement)
			{
				HideIgnoreButtons();
			}
			else
			{
				UpdateIgnoreButtonState();
			}
			
			var text = mMessageInfo.Body;
			// With a name label, the sender's name goes there. Without one, the name is put in
			// front of the body with colour markup; for example, name Ann and body hi give
			// "[colour]Ann[-] hi", where colour is PlayerNameColourStr.
			if(NameLabel != null)
			{
				var name = string.Empty;
				if(!mMessageInfo.Announcement)
				{
					// The alliance channel shows TaglessName; other channels show FullName.
					name = StringUtil.SanitiseUserStringForDisplay((channel == ChatChannelType.Alliance) ? mMessageInfo.Player.TaglessName : mMessageInfo.Player.FullName, true);
				}
				NameLabel.text = name;
			}
			else
			{
				if(!mMessageInfo.Announcement)
				{
					var name = StringUtil.SanitiseUserStringForDisplay((channel == ChatChannelType.Alliance) ? mMessageInfo.Player.TaglessName : mMessageInfo.Player.FullName, true);
					text = StringUtil.EmptyStringBuilder.Append('[').Append(mController.PlayerNameColourStr).Append(']')
											.Append(name).Append("[-] ")
											.Append(text).ToString();
				}
				else if(channel == ChatChannelType.Alliance)
				{
					// An alliance announcement shown without a name label gets the localised
					// message-of-the-day prefix.
					text = StringUtil.EmptyStringBuilder
											.Append(Context.Root.Process("[/s.chat_alliance_message_of_the_day]"))
											.Append(text).ToString();
				}
			}
			
			mHyperlinkMatch = LOCATION_HYPERLINK_EXP.Match(text);
			int mapId = 0;
			// A link counts only if the regex matches, group 1 parses as an int and RootView
			// accepts it as a map id. Otherwise the body stays plain text and the collider stays
			// off.
			if(mHyperlinkMatch == null || !mHyperlinkMatch.Success || mHyperlinkMatch.Groups.Count != 4 ||
				!Int32.TryParse(mHyperlinkMatch.Groups[1].Value, out mapId) || !Singleton<RootView>.Inst.IsValidMetaMapId(mapId))
			{
				mHyperlinkMatch = null;
				BodyLabel.text = text;
			}
			else
			{
				BodyCollider.enabled = true;
				ScrollViewEnabled(mController.ScrollViewEnabled);
				// The matched text is swapped for the controller's wrapped form; for example, "go
				// 1234,56,7!" splits into "go " and "!" around the wrapped link.
				var firstHalf = text.Substring(0, mHyperlinkMatch.Index);
				var secondHalf = text.Substring(mHyperlinkMatch.Index + mHyperlinkMatch.Length);
				
				var builder = StringUtil.EmptyStringBuilder.Append(firstHalf);
				mController.WrapHyperlink(mHyperlinkMatch.Value, builder);
				builder.Append(secondHalf);
				BodyLabel.text = builder.ToString();
			}
			
			// Announcement colour wins over private colour, and private wins over normal chat
			// colour.
			if(mMessageInfo.Announcement)
			{
				BodyLabel.color = mController.AnnouncementMessageColour;
			}
			else if(mMessageInfo.Private)
			{
				BodyLabel.color = mController.PrivateMessageColour;
			}
			else
			{
				BodyLabel.color = mController.ChatMessageColour;
			}
		}
		#endregion

		#region OnClick
		public void ScrollViewEnabled(bool enabled)
		{
			if(DragScrollView != null)
			{
				DragScrollView.enabled = enabled;
			}
		}
		
		public void OnHyperlinkClick()
		{
			// Clicks do nothing on rows that got no valid link in SetData.
			if(mHyperlinkMatch == null || !mHyperlinkMatch.Success || mHyperlinkMatch.Groups.Count != 4)
			{
				return;
			}
			
			log.Info("Attempting to navigate to hyperlink: ", mHyperlinkMatch.Value);
			int mapId = int.Parse(mHyperlinkMatch.Groups[1].Value);
			int x = int.Parse(mHyperlinkMatch.Groups[2].Value);
			int y = int.Parse(mHyperlinkMatch.Groups[3].Value);
			// The map id is checked again at click time. If RootView rejects it, a popup with one
			// OK button is queued instead of navigating.
			if(Singleton<RootView>.Inst.IsValidMetaMapId(mapId))
			{
				// Navigate to MetaMap
				Singleton<RootView>.Inst.NavigateToMetaViewCoords(mapId, new Vector2(x,y), true);
			}
			else
			{
				var buttonInfos = new GenericPopupDialogController.ButtonSetup[1]
				{
					new GenericPopupDialogController.ButtonSetup()
					{ buttonType = GenericPopupDialogController.ButtonType.GenBlue, id = "ok", 
						label = "[/s.ok:U]", },
				};
				
				Singleton<GameEventManager>.Inst.AddPopupDialog(
								"INVALID_SECTOR", 
								"[/s.dialog_mr_title]",
								"[/s.chat_hyperlink_not_in_sector]", 
								buttonInfos, 
								null, 
								true, 
								false,
								"UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab");
			}
		}
		#endregion
	}
}
