using System.Collections.Generic;
using Lib.Core.Data;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Components;
using UnityEngine;

namespace Lib.Engine.Entity.UI
{
    /// <summary>
    /// The notifications the HUD shows (RootView.NotificationManager). Each one is an object under
    /// the HUD layer, named after its key, holding its HUDNotificationItem; the prefab the call
    /// names is instantiated inside it once loaded, its labels Title and Body showing the title
    /// and body. The notifications shown are laid out top down, ITEM_SPACING apart, in the order
    /// they came, so that none covers another. A notification with the key of one shown replaces
    /// it. Nothing is drawn here, so the arguments for the drawing (auto close, priority and its
    /// boost, time, views, close button) are not used.
    /// </summary>
    public class HUDNotificationManager
    {
        public const string DEFAULT_PREFAB = "UIAssets/Prefabs/UI/HUD/NotificationItem.prefab";

        /// <summary>
        /// The distance between two notifications, more than the height of a notification's widget.
        /// </summary>
        private const float ITEM_SPACING = 110f;

        private static readonly Logger log = Log.GetLoggerForClass(typeof(HUDNotificationManager));

        private readonly GameObject mLayer;
        private readonly List<HUDNotificationItem> mItems = new List<HUDNotificationItem>();

        public HUDNotificationManager(GameObject layer)
        {
            mLayer = layer;
        }

        /// <summary>
        /// Shows a notification: noteType is its kind, key names it. A click runs onClick and,
        /// with closeOnClick, closes it. The notification's object is bound to contextPath (see
        /// ContextPathComponent), for the prefab's own labels (the prize's name); data is for the
        /// new-user sale's timer, which the prefab here does not have, so it is not kept.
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
            if (!string.IsNullOrEmpty(contextPath))
            {
                itemObject.AddComponent<ContextPathComponent>().Path = contextPath;
            }
            HUDNotificationItem added = itemObject.AddComponent<HUDNotificationItem>();
            added.Init(this, noteType, key, title, body, onClick, closeOnClick);
            mItems.Add(added);
            LayOut();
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
            LayOut();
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
                item.ShowTexts(NGUITools.AddChild(item.gameObject, look));
            }
        }

        private void LayOut()
        {
            for (int i = 0; i < mItems.Count; ++i)
            {
                mItems[i].transform.localPosition = new Vector3(0f, -i * ITEM_SPACING, 0f);
            }
        }
    }
}
