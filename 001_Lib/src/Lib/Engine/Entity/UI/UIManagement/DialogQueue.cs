using System;
using System.Collections.Generic;
using Game.UIControllers;
using UnityEngine;

namespace Lib.Engine.Entity.UI.UIManagement
{
    /// <summary>
    /// One layer of dialogs: the dialogs queued on one priority, instantiated under its Layer
    /// object. A lower Priority value is drawn on top. Inside the queue, dialogs are kept in
    /// sub-priority order (lower first; equal ones in the order they came), and the first is the
    /// next to show. The flags say how the UI manager treats the layer.
    /// </summary>
    public class DialogQueue
    {
        private readonly int mPriority;
        private readonly GameObject mLayer;
        private readonly List<DialogPackage> mPackages = new List<DialogPackage>();
        /// <summary>
        /// Dialogs dropped while loading: kept until they arrive and close, so that their close
        /// still finds its queue.
        /// </summary>
        private readonly List<DialogPackage> mCancelledPackages = new List<DialogPackage>();

        public DialogQueue(int priority, GameObject layer)
        {
            mPriority = priority;
            mLayer = layer;
        }

        public int Priority
        {
            get { return mPriority; }
        }

        /// <summary>
        /// The object the queue's dialogs are instantiated under.
        /// </summary>
        public GameObject Layer
        {
            get { return mLayer; }
        }

        /// <summary>
        /// Every dialog of the queue, open or waiting.
        /// </summary>
        public int DialogCount
        {
            get { return mPackages.Count; }
        }

        /// <summary>
        /// The HUD: opens at once, is hidden under full-screen dialogs and closes only with CloseAll(true).
        /// </summary>
        public bool IsHUDLayer { get; set; }

        /// <summary>
        /// Debug dialogs: open at once, are kept in front and never closed by CloseAll.
        /// </summary>
        public bool IsDebugLayer { get; set; }

        /// <summary>
        /// Its dialogs cover the game: while it holds any, the HUD, the game objects and toasts are held back.
        /// </summary>
        public bool IsFullScreen { get; set; }

        /// <summary>
        /// Stays open when the view switches; closes only with CloseAll(true).
        /// </summary>
        public bool ImmuneToViewSwitchClosure { get; set; }

        /// <summary>
        /// Opening one of its dialogs hides the other dialogs of the queue and of the layers below.
        /// </summary>
        public bool DialogsHideLowerPriorityDialogs { get; set; }

        /// <summary>
        /// Its dialogs open at once, whatever else is waiting.
        /// </summary>
        public bool IgnoreSubPriorities { get; set; }

        /// <summary>
        /// Dialogs the player opens: one per tag, and none while server spam protection is on.
        /// </summary>
        public bool IsUserSpawnedDialogLayer { get; set; }

        /// <summary>
        /// The tutorial's modal dialogs: a HUD element here is not hidden under full-screen dialogs.
        /// </summary>
        public bool IsModalDialogTutorialLayer { get; set; }

        /// <summary>
        /// Adds the dialog after those of the same or a lower sub-priority.
        /// </summary>
        public void AddDialogPackage(DialogPackage package)
        {
            int index = mPackages.Count;
            while (index > 0 && mPackages[index - 1].SubPriority > package.SubPriority)
            {
                --index;
            }
            mPackages.Insert(index, package);
        }

        /// <summary>
        /// Removes and destroys the dialog if the queue holds it.
        /// </summary>
        public bool CloseDialog(DialogController dialog)
        {
            DialogPackage package = Find(mPackages, dialog) ?? Find(mCancelledPackages, dialog);
            if (package == null)
            {
                return false;
            }
            mPackages.Remove(package);
            mCancelledPackages.Remove(package);
            NGUITools.Destroy(dialog.gameObject);
            return true;
        }

        public bool CloseDialogByTag(string tag)
        {
            DialogPackage package = GetDialogPackageByTag(tag);
            if (package == null)
            {
                return false;
            }
            mPackages.Remove(package);
            Drop(package);
            return true;
        }

        public void CloseAllDialogs()
        {
            List<DialogPackage> packages = new List<DialogPackage>(mPackages);
            mPackages.Clear();
            for (int i = 0; i < packages.Count; ++i)
            {
                Drop(packages[i]);
            }
        }

        /// <summary>
        /// Shows the next dialog again if it is open but hidden. Returns 2 when it did, 1 when the
        /// next dialog is already showing, 0 when there is none or it has not been opened yet.
        /// </summary>
        public int RestoreNextDialog()
        {
            DialogPackage next = GetNextDialogInQueue();
            if (next == null || !next.IsOpen)
            {
                return 0;
            }
            if (!next.IsHidden)
            {
                return 1;
            }
            next.HideDialog(false);
            return 2;
        }

        public void HideOpenDialogs()
        {
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].IsOpen)
                {
                    mPackages[i].HideDialog(true);
                }
            }
        }

        /// <summary>
        /// Hides the open dialogs behind the next one.
        /// </summary>
        public void HideLowerPriorityDialogs()
        {
            for (int i = 1; i < mPackages.Count; ++i)
            {
                if (mPackages[i].IsOpen)
                {
                    mPackages[i].HideDialog(true);
                }
            }
        }

        public void UnhideAllDialogs()
        {
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].IsHidden)
                {
                    mPackages[i].HideDialog(false);
                }
            }
        }

        /// <summary>
        /// Raises the first open dialog above every panel under the UI root.
        /// </summary>
        public void BringFirstToFront()
        {
            DialogPackage first = GetFirstOpenDialogInQueue();
            if (first == null || first.Dialog == null)
            {
                return;
            }
            int top = 0;
            foreach (UIPanel panel in mLayer.transform.root.gameObject.GetComponentsInChildren<UIPanel>(true))
            {
                top = Math.Max(top, panel.depth);
            }
            GameObject dialogObject = first.Dialog.gameObject;
            first.NormalizeDialogWidgetDepths(dialogObject);
            NGUITools.AdjustDepth(dialogObject, top + 1);
        }

        /// <summary>
        /// The dialog to show next, open or not; null when the queue is empty.
        /// </summary>
        public DialogPackage GetNextDialogInQueue()
        {
            return mPackages.Count > 0 ? mPackages[0] : null;
        }

        public DialogPackage GetFirstOpenDialogInQueue()
        {
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].IsOpen)
                {
                    return mPackages[i];
                }
            }
            return null;
        }

        public T GetOpenDialogOfType<T>() where T : DialogController
        {
            for (int i = 0; i < mPackages.Count; ++i)
            {
                T dialog = mPackages[i].Dialog as T;
                if (dialog != null)
                {
                    return dialog;
                }
            }
            return null;
        }

        public DialogPackage GetDialogPackageByTag(string tag)
        {
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].Tag == tag)
                {
                    return mPackages[i];
                }
            }
            return null;
        }

        /// <summary>
        /// True when no other dialog of the queue has the same or a lower sub-priority, so that the
        /// one just added with this sub-priority comes first.
        /// </summary>
        public bool IsPackageHighestPriorityInQueue(int subPriority)
        {
            int count = 0;
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].SubPriority <= subPriority)
                {
                    ++count;
                }
            }
            return count <= 1;
        }

        /// <summary>
        /// A dialog layer that shows a dialog takes every input action, so nothing below it gets
        /// the action; HUD and debug layers let input through.
        /// </summary>
        public bool ProcessInput(int action)
        {
            if (IsHUDLayer || IsDebugLayer)
            {
                return false;
            }
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].Dialog != null && !mPackages[i].IsHidden)
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> DialogTagList()
        {
            List<string> tags = new List<string>();
            for (int i = 0; i < mPackages.Count; ++i)
            {
                tags.Add(mPackages[i].Tag);
            }
            return tags;
        }

        public List<string> OpenDialogTagList()
        {
            List<string> tags = new List<string>();
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].IsOpen)
                {
                    tags.Add(mPackages[i].Tag);
                }
            }
            return tags;
        }

        public List<string> HiddenDialogTagList()
        {
            List<string> tags = new List<string>();
            for (int i = 0; i < mPackages.Count; ++i)
            {
                if (mPackages[i].IsHidden)
                {
                    tags.Add(mPackages[i].Tag);
                }
            }
            return tags;
        }

        private static DialogPackage Find(List<DialogPackage> packages, DialogController dialog)
        {
            for (int i = 0; i < packages.Count; ++i)
            {
                if (ReferenceEquals(packages[i].Dialog, dialog))
                {
                    return packages[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Destroys a removed dialog; one still loading is cancelled and kept until it arrives.
        /// </summary>
        private void Drop(DialogPackage package)
        {
            if (!(package.Dialog is null))
            {
                NGUITools.Destroy(package.Dialog.gameObject);
            }
            else if (package.IsOpen)
            {
                package.CancelLoad();
                mCancelledPackages.Add(package);
            }
        }
    }
}
