using Lib.Core.Process;
using UnityEngine;

namespace Game.UIControllers.TBar.Components
{
	/// <summary>
	/// A slot of a ship or a module, taking items of its Type. A click on it raises the static
	/// OnItemSlotClicked; a click on the item it holds is the item's own (Item.OnItemClicked).
	/// </summary>
	public class ItemSlot : MonoBehaviour
	{
		public static event Delegate<ItemSlot> OnItemSlotClicked;

		[SerializeField]
		private TBarHelper.SLOT_TYPES mType;

		/// <summary>
		/// Shown while the slot is selected.
		/// </summary>
		[SerializeField]
		private GameObject mSelectedMarker;

		private bool mSelected;

		public TBarHelper.SLOT_TYPES Type
		{
			get { return mType; }
			set { mType = value; }
		}

		public bool Selected
		{
			get { return mSelected; }
			set
			{
				mSelected = value;
				NGUITools.SetActive(mSelectedMarker, value);
			}
		}

		/// <summary>
		/// The item the slot holds; null while empty. The manager of the slot's group sets it as
		/// items are dropped on the slot and picked up from it.
		/// </summary>
		public Item Occupied { get; set; }

		/// <summary>
		/// Puts the item in the slot, then raises Item.OnItemDroppedOnSlot for the group's manager.
		/// </summary>
		public void PlaceItemInSlot(Item it)
		{
			Hold(it);
			Item.DropOnSlot(it, this);
		}

		/// <summary>
		/// Takes the slot's item out, to be destroyed (Item.OnItemPickedUpFromSlot); nothing
		/// happens when the slot is empty.
		/// </summary>
		public void RemoveItemFromSlot()
		{
			if (Occupied != null)
			{
				Item.PickUpFromSlot(Occupied, this, true);
			}
		}

		/// <summary>
		/// Moves the item under the slot, at its centre, telling no one.
		/// </summary>
		internal void Hold(Item it)
		{
			it.transform.SetParent(transform, false);
			it.transform.localPosition = Vector3.zero;
		}

		protected void OnClick()
		{
			if (OnItemSlotClicked != null)
			{
				OnItemSlotClicked(this);
			}
		}
	}
}
