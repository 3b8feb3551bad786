using System.Collections.Generic;
using Lib.Core.Data;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using UnityEngine;

namespace Lib.Engine.Entity.UI
{
    /// <summary>
    /// The notifications the HUD shows (RootView.NotificationManager). Each one is an object under
    /// the HUD layer, named after its key, holding its HUDNotificationItem; the prefab the call
    /// names is instantiated inside it once loaded. A notification with the key of one shown
    /// replaces it. Nothing is drawn here, so the arguments for the drawing (auto close, priority
    /// and its boost, time, views, close button) are not used.
    /// </summary>
    public class HUDNotificationManager
    {
        public const string DEFAULT_PREFAB = "UIAssets/Prefabs/UI/HUD/NotificationItem.prefab";

        private static readonly Logger log = Log.GetLoggerForClass(typeof(HUDNotificationManager));

        private readonly GameObject mLayer;
        private readonly List<HUDNotificationItem> mItems = new List<HUDNotificationItem>();

        public HUDNotificationManager(GameObject layer)
        {
            mLayer = layer;
        }

        /// <summary>
        /// Shows a notification: noteType is its kind, key names it. A click runs onClick and,
        /// with closeOnClick, closes it. contextPath and data are for the prefab's own widgets (the
        /// new-user sale's timer); the blank prefabs here have none, so they are not kept.
        /// </summary>
        public HUDNotificationItem AddNotification(string noteType, string key, string title, string body, bool autoClose,
            bool boostPriority, bool closeOnClick, bool hideCloseButton, float time, string views, int priority,
            Call onClick = null, string prefab = DEFAULT_PREFAB, string contextPath = null, string data = null)
        {
            HUDNotificationItem shown = mItems.Find(item => item.Key == key);
            if (shown != null)
            {
                ForceCloseItem(shown);
            }

            GameObject itemObject = new GameObject(key);
            itemObject.transform.SetParent(mLayer.transform, false);
            // NGUI's clicks go to the widget pressed: the notification's own object takes them.
            itemObject.AddComponent<UIWidget>();
            HUDNotificationItem added = itemObject.AddComponent<HUDNotificationItem>();
            added.Init(this, noteType, key, onClick, closeOnClick);
            mItems.Add(added);
            Singleton<DataManager>.Inst.Load(string.IsNullOrEmpty(prefab) ? DEFAULT_PREFAB : prefab,
                new Delegate<object, HUDNotificationItem>(OnPrefabLoaded), added);
            log.Info("Notification ", noteType, ": ", title, " / ", body);
            return added;
        }

        /// <summary>
        /// Closes the notification, however it is set up; a closed one is left alone.
        /// </summary>
        public void ForceCloseItem(HUDNotificationItem item)
        {
            if (item == null || !mItems.Remove(item))
            {
                return;
            }
            item.Close();
        }

        public void RemoveAllNotificationsByType(string noteType)
        {
            foreach (HUDNotificationItem item in mItems.FindAll(item => item.NoteType == noteType))
            {
                ForceCloseItem(item);
            }
        }

        private void OnPrefabLoaded(object prefab, HUDNotificationItem item)
        {
            GameObject look = prefab as GameObject;
            if (look != null && mItems.Contains(item))
            {
                NGUITools.AddChild(item.gameObject, look);
            }
        }
    }
}
