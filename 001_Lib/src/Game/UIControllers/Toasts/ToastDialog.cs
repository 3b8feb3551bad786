using Lib.Core.Data;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;
using UnityEngine;

namespace Game.UIControllers.Toasts
{
	/// <summary>
	/// The behaviour on a toast prefab's root. The UI manager sets its tag and time when it loads;
	/// the toast closes itself once that time has passed and tells the UI manager, which plays the
	/// next one.
	/// </summary>
	public class ToastDialog : MonoBehaviour
	{
		private const string PREFAB_EXTENSION = ".prefab";

		private float mToastTime;
		private float mElapsed;
		private string mDialogTag;
		private bool mClosed;

		/// <summary>
		/// Seconds the toast shows before it closes itself.
		/// </summary>
		public float ToastTime
		{
			get { return mToastTime; }
			set { mToastTime = value; }
		}

		public string DialogTag
		{
			get { return mDialogTag; }
			set { mDialogTag = value; }
		}

		/// <summary>
		/// Shows the animation prefab at the given path (without ".prefab") inside the toast once it
		/// has loaded; a missing one leaves the toast blank.
		/// </summary>
		public void PlayToast(string animation)
		{
			Singleton<DataManager>.Inst.Load(animation + PREFAB_EXTENSION, new Delegate<object>(OnAnimationLoaded));
		}

		private void OnAnimationLoaded(object obj)
		{
			GameObject animation = obj as GameObject;
			if (animation != null && this != null && !mClosed)
			{
				NGUITools.AddChild(gameObject, animation);
			}
		}

		private void Update()
		{
			mElapsed += Time.deltaTime;
			if (mElapsed >= mToastTime)
			{
				Close();
			}
		}

		/// <summary>
		/// Destroys the toast and tells the UI manager; later calls do nothing.
		/// </summary>
		public void Close()
		{
			if (mClosed)
			{
				return;
			}
			mClosed = true;
			NGUITools.Destroy(gameObject);
			Singleton<UIManager>.Inst.OnToastClose(this);
		}
	}
}
