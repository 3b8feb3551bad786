using UnityEngine;

namespace Game.UIControllers.Common.MultiStateButton
{
	/// <summary>
	/// A button with a look per state: of its state objects, the one named after the current
	/// state is shown, the others hidden.
	/// </summary>
	public class MultiStateButton : MonoBehaviour
	{
		[SerializeField]
		private GameObject[] mStates = new GameObject[0];

		[SerializeField]
		private string mCurrentState = "normal";

		public string CurrentState
		{
			get { return mCurrentState; }
		}

		public void SetState(string state)
		{
			mCurrentState = state;
			foreach (GameObject stateObject in mStates)
			{
				NGUITools.SetActive(stateObject, stateObject.name == state);
			}
		}
	}
}
