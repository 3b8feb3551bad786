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
		/// Copies this button, an inactive template with a label of its own, beside it (under the
		/// same parent): the copy is named name, placed at the template's local position plus
		/// offset, shows text, calls onClicked when clicked and is activated.
		/// </summary>
		public GameObject AddCopy(string name, Vector3 offset, string text, Call<GameObject> onClicked)
		{
			GameObject copy = NGUITools.AddChild(transform.parent.gameObject, gameObject);
			copy.name = name;
			copy.transform.localPosition = transform.localPosition + offset;
			copy.GetComponent<UILabel>().text = text;
			copy.GetComponent<DialogButton>().OnClicked = onClicked;
			copy.SetActive(true);
			return copy;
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
