using System.Collections.Generic;
using UnityEngine;

namespace Game.UIControllers.TBar.Components
{
	/// <summary>
	/// A row of category filter tabs, made from its tab template (an inactive tab in the same
	/// prefab) under its grid. Each tab is named by SetSlotSortingName, and the grid lays them out
	/// in name order, so the subclass's sort keys give the order.
	/// </summary>
	public abstract class TabManager : MonoBehaviour
	{
		[SerializeField]
		private CategoryFilterTab mTabTemplate;

		/// <summary>
		/// Sorts alphabetically.
		/// </summary>
		[SerializeField]
		private UIGrid mGrid;

		/// <summary>
		/// The tabs made on start; none when empty (SetTabs makes them).
		/// </summary>
		[SerializeField]
		private TBarHelper.CATEGORY_FILTERS[] mFilters = new TBarHelper.CATEGORY_FILTERS[0];

		private readonly List<CategoryFilterTab> mTabs = new List<CategoryFilterTab>();

		/// <summary>
		/// The sort key of a tab: the grid orders the tabs by it.
		/// </summary>
		protected abstract string SetSlotSortingName(CategoryFilterTab tab);

		/// <summary>
		/// Makes one tab per filter, a filter given twice once, in place of the tabs there were.
		/// </summary>
		public void SetTabs(IEnumerable<TBarHelper.CATEGORY_FILTERS> filters)
		{
			foreach (CategoryFilterTab old in mTabs)
			{
				NGUITools.Destroy(old.gameObject);
			}
			mTabs.Clear();

			HashSet<TBarHelper.CATEGORY_FILTERS> made = new HashSet<TBarHelper.CATEGORY_FILTERS>();
			foreach (TBarHelper.CATEGORY_FILTERS filter in filters)
			{
				if (!made.Add(filter))
				{
					continue;
				}
				CategoryFilterTab tab = NGUITools.AddChild(mGrid.gameObject, mTabTemplate.gameObject).GetComponent<CategoryFilterTab>();
				tab.Filter = filter;
				tab.name = SetSlotSortingName(tab);
				NGUITools.SetActive(tab.gameObject, true);
				mTabs.Add(tab);
			}
			mGrid.repositionNow = true;
		}

		private void Start()
		{
			if (mFilters.Length > 0)
			{
				SetTabs(mFilters);
			}
		}
	}
}
