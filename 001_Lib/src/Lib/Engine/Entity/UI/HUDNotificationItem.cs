using System;
using Lib.Core.Process;
using UnityEngine;

namespace Lib.Engine.Entity.UI
{
    /// <summary>
    /// One notification of the HUD, on its object under the HUD layer (see HUDNotificationManager).
    /// </summary>
    public class HUDNotificationItem : MonoBehaviour
    {
        private HUDNotificationManager mManager;
        private string mNoteType;
        private string mKey;
        private string mTitle;
        private string mBody;
        private Call mOnClick;
        private bool mCloseOnClick;
        private bool mClosed;

        /// <summary>
        /// Raised once, when the notification closes.
        /// </summary>
        public event Action OnClose;

        /// <summary>
        /// The kind of notification, as given to AddNotification.
        /// </summary>
        public string NoteType
        {
            get { return mNoteType; }
        }

        /// <summary>
        /// Whether the player has seen it; a click marks it read.
        /// </summary>
        public bool HasBeenRead { get; set; }

        internal string Key
        {
            get { return mKey; }
        }

        internal void Init(HUDNotificationManager manager, string noteType, string key, string title, string body,
            Call onClick, bool closeOnClick)
        {
            mManager = manager;
            mNoteType = noteType;
            mKey = key;
            mTitle = title;
            mBody = body;
            mOnClick = onClick;
            mCloseOnClick = closeOnClick;
        }

        /// <summary>
        /// Shows the title and body on the labels named Title and Body of its prefab's object.
        /// </summary>
        internal void ShowTexts(GameObject look)
        {
            foreach (UILabel label in look.GetComponentsInChildren<UILabel>(true))
            {
                if (label.name == "Title")
                {
                    label.text = mTitle;
                }
                else if (label.name == "Body")
                {
                    label.text = mBody;
                }
            }
        }

        /// <summary>
        /// The player's click (NGUI's OnClick): marks it read, runs its action and, when it closes
        /// on click, closes it. A closed notification takes no clicks.
        /// </summary>
        public void OnClick()
        {
            if (mClosed)
            {
                return;
            }
            HasBeenRead = true;
            if (mOnClick != null)
            {
                mOnClick.Process();
            }
            if (mCloseOnClick)
            {
                mManager.ForceCloseItem(this);
            }
        }

        /// <summary>
        /// Destroys the notification's object and raises OnClose; the manager calls it once.
        /// </summary>
        internal void Close()
        {
            mClosed = true;
            NGUITools.Destroy(gameObject);
            Action onClose = OnClose;
            if (onClose != null)
            {
                onClose();
            }
        }
    }
}
