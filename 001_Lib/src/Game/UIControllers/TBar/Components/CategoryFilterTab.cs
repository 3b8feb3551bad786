using UnityEngine;

namespace Game.UIControllers.TBar.Components
{
	/// <summary>
	/// A tab of an item list, for one category filter; its TabManager names it by its sort key.
	/// </summary>
	public class CategoryFilterTab : MonoBehaviour
	{
		[SerializeField]
		private TBarHelper.CATEGORY_FILTERS mFilter;

		/// <summary>
		/// Shows the filter's name.
		/// </summary>
		[SerializeField]
		private UILabel mLabel;

		public TBarHelper.CATEGORY_FILTERS Filter
		{
			get { return mFilter; }
			set
			{
				mFilter = value;
				if (mLabel != null)
				{
					mLabel.text = value.ToString();
				}
			}
		}
	}
}
