using System.Linq;
using Game.UIControllers;
using Lib.Core.Process;
using UnityEngine;

namespace Lib.Engine.Entity.UI.UIManagement
{
    /// <summary>
    /// One dialog request in a DialogQueue: the prefab path, tag, sub-priority, onLoad call and
    /// base depth, and what became of it: open once its load has started, Dialog once it has
    /// arrived, hidden while another dialog covers it.
    /// </summary>
    public class DialogPackage
    {
        /// <summary>
        /// Depth between two sub-priorities of a queue; queues are 2000 apart, so sub-priorities up
        /// to 19 stay within their queue's depths.
        /// </summary>
        private const int SUB_PRIORITY_DEPTH_STEP = 100;

        private readonly string mPath;
        private readonly int mSubPriority;
        private readonly string mTag;
        private readonly Call<GameObject> mOnLoad;
        private readonly int mDepth;

        private DialogController mDialog;
        private bool mIsOpen;
        private bool mIsHidden;
        private bool mLoadCancelled;

        public DialogPackage(string path, int subPriority, string tag, Call<GameObject> onLoad, int depth)
        {
            mPath = path;
            mSubPriority = subPriority;
            mTag = tag;
            mOnLoad = onLoad;
            mDepth = depth;
        }

        public string Path
        {
            get { return mPath; }
        }

        public string Tag
        {
            get { return mTag; }
        }

        /// <summary>
        /// Inside a queue, a lower value comes first and is drawn on top.
        /// </summary>
        public int SubPriority
        {
            get { return mSubPriority; }
        }

        /// <summary>
        /// The loaded dialog; null until it has arrived.
        /// </summary>
        public DialogController Dialog
        {
            get { return mDialog; }
        }

        /// <summary>
        /// True from the start of the load on, also while the dialog is still loading.
        /// </summary>
        public bool IsOpen
        {
            get { return mIsOpen; }
        }

        public bool IsHidden
        {
            get { return mIsHidden; }
        }

        public void OnOpenDialog()
        {
            mIsOpen = true;
        }

        /// <summary>
        /// Takes the arrived dialog and calls onLoad with it; a dialog hidden while it loaded arrives
        /// hidden. One whose load was cancelled is closed at once instead, without onLoad.
        /// </summary>
        public void OnLoadDialog(GameObject dialogObject, DialogController dialog)
        {
            mDialog = dialog;
            if (mLoadCancelled)
            {
                dialog.Close();
                return;
            }
            if (mIsHidden)
            {
                NGUITools.SetActive(dialogObject, false);
            }
            if (mOnLoad != null)
            {
                mOnLoad.Process(dialogObject);
            }
        }

        /// <summary>
        /// Numbers the dialog's panels, and its widgets, from 0 in their depth order, so that
        /// AdjustDepth places the dialog at its package's depth whatever depths the prefab had.
        /// </summary>
        public void NormalizeDialogWidgetDepths(GameObject dialogObject)
        {
            UIPanel[] panels = dialogObject.GetComponentsInChildren<UIPanel>(true).OrderBy(p => p.depth).ToArray();
            for (int i = 0; i < panels.Length; ++i)
            {
                panels[i].depth = i;
            }
            UIWidget[] widgets = dialogObject.GetComponentsInChildren<UIWidget>(true).OrderBy(w => w.depth).ToArray();
            for (int i = 0; i < widgets.Length; ++i)
            {
                widgets[i].depth = i;
            }
        }

        /// <summary>
        /// Raises the loaded dialog to the package's depth less a step per sub-priority, so that a
        /// queue of lower priority value, and inside it a lower sub-priority, is drawn on top.
        /// </summary>
        public void AdjustDepth()
        {
            if (mDialog != null)
            {
                NGUITools.AdjustDepth(mDialog.gameObject, mDepth - mSubPriority * SUB_PRIORITY_DEPTH_STEP);
            }
        }

        /// <summary>
        /// Hides or shows the dialog; one still loading takes the state when it arrives.
        /// </summary>
        public void HideDialog(bool hide)
        {
            mIsHidden = hide;
            if (mDialog != null)
            {
                NGUITools.SetActive(mDialog.gameObject, !hide);
            }
        }

        /// <summary>
        /// The dialog being loaded is not wanted any more: when it arrives it is closed and
        /// destroyed.
        /// </summary>
        public void CancelLoad()
        {
            mLoadCancelled = true;
        }
    }
}
