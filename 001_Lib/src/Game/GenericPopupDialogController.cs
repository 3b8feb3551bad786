using System.Collections.Generic;
using Game.UIControllers;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The game's message box: a title, a message and a row of buttons, all templates processed
	/// against the popup's context. A pressed button's object, named after the button's id, goes to
	/// the popup's callback; the popup then closes unless CanCloseOnButtonInput is off. The back
	/// button (when the popup is dismissable) presses the default button, if there is one, and
	/// closes the popup.
	/// </summary>
	public class GenericPopupDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(GenericPopupDialogController));

		/// <summary>
		/// Keys of a message box in the context (see Init): its texts and its buttons, each with
		/// an id and a label.
		/// </summary>
		private const string TITLE_KEY = "title";
		private const string MESSAGE_KEY = "message";
		private const string BUTTONS_KEY = "buttons";
		private const string BUTTON_ID_KEY = "id";
		private const string BUTTON_LABEL_KEY = "label";

		/// <summary>
		/// Pixels between the centres of two buttons in the row.
		/// </summary>
		private const float BUTTON_SPACING = 150.0f;

		/// <summary>
		/// The look of a button.
		/// </summary>
		public enum ButtonType
		{
			GenBlue,
			Red
		}

		/// <summary>
		/// One button of the popup.
		/// </summary>
		public class ButtonSetup
		{
			/// <summary>
			/// The button's look; the art is left blank in this client, so all buttons look alike.
			/// </summary>
			public ButtonType buttonType;
			/// <summary>
			/// The name of the button's object, which the callback gets.
			/// </summary>
			public string id;
			/// <summary>
			/// The label's template.
			/// </summary>
			public string label;
			/// <summary>
			/// The context path the label is processed against; the popup's context when empty.
			/// </summary>
			public string contextpath;
			/// <summary>
			/// Whether the back button presses this button (when DefaultAction names none).
			/// </summary>
			public bool isBackButtonDefault;
		}

		[SerializeField]
		private UILabel mTitleLabel;

		[SerializeField]
		private UILabel mMessageLabel;

		/// <summary>
		/// The inactive button (a label) that AddButton copies beside it for each button.
		/// </summary>
		[SerializeField]
		private DialogButton mButtonTemplate;

		private Call<GameObject> mCallback;
		private Context mContext = Context.Root;
		private List<GameObject> mButtons = new List<GameObject>();
		private string mBackButtonDefault = string.Empty;
		private string mDefaultAction = string.Empty;
		private bool mCanCloseOnButtonInput = true;
		private bool mClosing;

		/// <summary>
		/// The id of the button the back button presses; empty for the button marked
		/// isBackButtonDefault, or none.
		/// </summary>
		public string DefaultAction
		{
			get { return mDefaultAction; }
			set { mDefaultAction = value ?? string.Empty; }
		}

		/// <summary>
		/// Whether pressing a button closes the popup (after its callback); on by default.
		/// </summary>
		public bool CanCloseOnButtonInput
		{
			get { return mCanCloseOnButtonInput; }
			set { mCanCloseOnButtonInput = value; }
		}

		/// <summary>
		/// A single "ok" button of the given look.
		/// </summary>
		public static ButtonSetup[] OkButtonSetup(ButtonType buttonType)
		{
			return new ButtonSetup[]
			{
				new ButtonSetup { buttonType = buttonType, id = "ok", label = "[/s.ok:U]" }
			};
		}

		/// <summary>
		/// Shows the message box stored in the context at contextStr: its "title" and "message"
		/// templates and its "buttons", a list of {"id", "label"}. The texts are processed against
		/// the context at contextPath, or against the message box itself when contextPath is empty.
		/// </summary>
		public void Init(string contextStr, Call<GameObject> callback, string contextPath)
		{
			string title = string.Empty;
			string message = string.Empty;
			List<ButtonSetup> buttons = new List<ButtonSetup>();
			Context messageBox = Context.Root.Exists(contextStr) as Context;
			if (messageBox == null)
			{
				log.Warn("No message box in the context at ", contextStr);
			}
			else
			{
				title = messageBox.GetValueOrElse(TITLE_KEY, string.Empty);
				message = messageBox.GetValueOrElse(MESSAGE_KEY, string.Empty);
				Context buttonList = messageBox.Exists(BUTTONS_KEY) as Context;
				if (buttonList != null)
				{
					foreach (Context button in buttonList.GetValueIterator())
					{
						buttons.Add(new ButtonSetup
						{
							id = button.GetValueOrElse(BUTTON_ID_KEY, string.Empty),
							label = button.GetValueOrElse(BUTTON_LABEL_KEY, string.Empty)
						});
					}
				}
			}

			Init(title, message, callback, buttons.Count, string.IsNullOrEmpty(contextPath) ? contextStr : contextPath, false);
			for (int i = 0; i < buttons.Count; ++i)
			{
				AddButton(buttons[i]);
			}
		}

		/// <summary>
		/// Shows the title and message, processed against the context at contextPath (the root
		/// when empty); the buttonCount buttons follow through AddButton. forceInteractableInTutorial
		/// keeps the popup pressable while the tutorial holds the input; nothing in this client
		/// holds the input from popups, so they are always pressable.
		/// </summary>
		public void Init(string title, string message, Call<GameObject> callback, int buttonCount, string contextPath, bool forceInteractableInTutorial)
		{
			mCallback = callback;
			mContext = FindContext(contextPath, Context.Root);
			mButtons = new List<GameObject>(buttonCount);
			mTitleLabel.text = mContext.Process(title);
			mMessageLabel.text = mContext.Process(message);
		}

		/// <summary>
		/// Adds a button to the right of the others: a copy of the template named after the
		/// button's id, showing its label.
		/// </summary>
		public void AddButton(ButtonSetup setup)
		{
			GameObject button = mButtonTemplate.AddCopy(setup.id, new Vector3(mButtons.Count * BUTTON_SPACING, 0.0f, 0.0f), FindContext(setup.contextpath, mContext).Process(setup.label), Call<GameObject>.Make(OnButtonPressed));
			mButtons.Add(button);
			if (setup.isBackButtonDefault)
			{
				mBackButtonDefault = setup.id;
			}
		}

		/// <summary>
		/// Presses the default button, if there is one, and closes the popup.
		/// </summary>
		public override void BackButtonClose()
		{
			if (mClosing)
			{
				return;
			}
			mClosing = true;
			GameObject button = FindButton(string.IsNullOrEmpty(mDefaultAction) ? mBackButtonDefault : mDefaultAction);
			if (button != null && mCallback != null)
			{
				mCallback.Process(button);
			}
			Close();
		}

		private void OnButtonPressed(GameObject button)
		{
			if (mClosing)
			{
				return;
			}
			if (mCanCloseOnButtonInput)
			{
				mClosing = true;
			}
			if (mCallback != null)
			{
				mCallback.Process(button);
			}
			if (mCanCloseOnButtonInput)
			{
				Close();
			}
		}

		private GameObject FindButton(string id)
		{
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}
			for (int i = 0; i < mButtons.Count; ++i)
			{
				if (mButtons[i].name == id)
				{
					return mButtons[i];
				}
			}
			return null;
		}

		private static Context FindContext(string path, Context fallback)
		{
			if (string.IsNullOrEmpty(path))
			{
				return fallback;
			}
			return Context.Root.Exists(path) as Context ?? fallback;
		}
	}
}
