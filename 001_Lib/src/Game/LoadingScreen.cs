using UnityEngine;

namespace Game
{
	/// <summary>
	/// The screen shown while the client starts. It adds up the share of loading that has finished
	/// and hides itself once all of it has.
	/// </summary>
	public class LoadingScreen : MonoBehaviour
	{
		private float mProgress;

		public void ItemFinishedLoading(float share)
		{
			mProgress += share;
			if (mProgress >= 1.0f)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
