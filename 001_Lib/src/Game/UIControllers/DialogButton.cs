using Lib.Core.Process;
using UnityEngine;

namespace Game.UIControllers
{
	/// <summary>
	/// Makes an object of a dialog a button: the click NGUI sends to the widget pressed (OnClick)
	/// hands the button's object to the handler its dialog set, so the dialog tells its buttons
	/// apart by their names. The object needs a widget of its own to be pressed.
	/// </summary>
	public class DialogButton : MonoBehaviour
	{
		private Call<GameObject> mOnClicked;

		/// <summary>
		/// What a click calls, with the button's object; null for nothing.
		/// </summary>
		public Call<GameObject> OnClicked
		{
			set { mOnClicked = value; }
		}

		/// <summary>
		/// The click, sent to the object when it is pressed.
		/// </summary>
		public void OnClick()
		{
			if (mOnClicked != null)
			{
				mOnClicked.Process(gameObject);
			}
		}
	}
}
