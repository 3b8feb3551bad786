using System;
using Lib.Core;
using Lib.Engine.Entity.UI.UIManagement;
using UnityEngine;

namespace Game.UIControllers
{
	/// <summary>
	/// The behaviour on a dialog prefab's root, found by the UI manager when the dialog loads.
	/// Screens derive from it; they close through Close, which hands the dialog back to the UI
	/// manager, and clean up in OnTaldevexDestroy.
	/// </summary>
	public class DialogController : TaldevexBehaviour
	{
		/// <summary>
		/// Whether the back button closes the dialog.
		/// </summary>
		[SerializeField]
		private bool mIsDismissable = true;

		private UIManager mUIManager;

		/// <summary>
		/// Raised once, when the dialog is destroyed, however it was closed.
		/// </summary>
		public event Action OnDialogClosed;

		public bool IsDismissable
		{
			get { return mIsDismissable; }
			set { mIsDismissable = value; }
		}

		/// <summary>
		/// Called by the UI manager that loaded the dialog; Close hands the dialog back to it.
		/// </summary>
		public void SetUIManager(UIManager manager)
		{
			mUIManager = manager;
		}

		/// <summary>
		/// The back button's close; the UI manager calls it only when the dialog is dismissable.
		/// </summary>
		public virtual void BackButtonClose()
		{
			Close();
		}

		/// <summary>
		/// The UI manager closes and destroys the dialog and opens the next one waiting. A dialog
		/// that no manager loaded goes to UIManager.Inst, which destroys it.
		/// </summary>
		public void Close()
		{
			(mUIManager ?? UIManager.Inst).CloseDialog(this);
		}

		/// <summary>
		/// Runs when the dialog is destroyed; overrides clean up and call the base, which raises
		/// OnDialogClosed.
		/// </summary>
		protected override void OnTaldevexDestroy()
		{
			Action onDialogClosed = OnDialogClosed;
			OnDialogClosed = null;
			if (onDialogClosed != null)
			{
				onDialogClosed();
			}
		}
	}
}
