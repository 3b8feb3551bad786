using Game.UIControllers.ShipFactory.Components;
using Game.UIControllers.TBar.Components;
using UnityEngine;

namespace Game.UIControllers.ItemSelector.Components
{
	/// <summary>
	/// The item list of the handheld screens: it also knows the row of the item equipped in the
	/// selected slot, and shows the info button for a selected item.
	/// </summary>
	public class HandheldItemScrollerManager : ItemScrollerManager
	{
		/// <summary>
		/// Opens the selected item's popup.
		/// </summary>
		[SerializeField]
		private GameObject mInfoButton;

		private Item mEquippedItem;

		/// <summary>
		/// The list's row of the item equipped in the selected slot; null when the list has none.
		/// </summary>
		public Item EquippedItem
		{
			get { return mEquippedItem; }
		}

		public void SetInfoButton(bool show)
		{
			NGUITools.SetActive(mInfoButton, show);
		}

		/// <summary>
		/// The row of the same type as the slot's item becomes the equipped one.
		/// </summary>
		public void SetEquippedItem(Item equipped)
		{
			mEquippedItem = FindItemInScroller(equipped.mContextPath.FullContextPath);
		}

		public override void SelectItem(Item item)
		{
			base.SelectItem(item);
			SetInfoButton(item != null);
		}
	}
}
