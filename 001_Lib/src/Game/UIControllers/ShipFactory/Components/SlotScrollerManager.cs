using System.Collections.Generic;
using Game.Controllers.Base;
using Game.UIControllers.TBar.Components;
using UnityEngine;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// A row of slot groups (a ship's or a module's slots) under a grid, of which the one the
	/// group selector centres is the active one: the group nearest the centre once the grid has
	/// laid them out, then the one the player centres. Subclasses make the groups and handle the
	/// items dropped on and picked up from their slots.
	/// </summary>
	public abstract class SlotScrollerManager : MonoBehaviour
	{
		/// <summary>
		/// Lays the groups out, in name order when it sorts.
		/// </summary>
		[SerializeField]
		protected UIGrid mLayoutGrid;

		/// <summary>
		/// On the grid's object: centres a group and tells of it (onFinished).
		/// </summary>
		[SerializeField]
		protected UICenterOnChild mGroupSelector;

		/// <summary>
		/// Shows the cost of what the active group edits; with none, no edit is asked for.
		/// </summary>
		[SerializeField]
		protected CostPanel mCostPanel;

		/// <summary>
		/// How far the groups' widgets, and the items in their slots, are raised.
		/// </summary>
		[SerializeField]
		protected int mItemDepth;

		protected List<SlotGroup> mSlotGroups;

		protected SlotGroup mActiveSlotGroup;

		/// <summary>
		/// The active group has changed.
		/// </summary>
		public abstract void SlotGroupSelected();

		/// <summary>
		/// Makes a group from the prefab for the controller.
		/// </summary>
		public abstract void AddSlotGroup(BaseObjectController controller, GameObject prefab);

		public abstract void OnItemPickedUpFromSlot(Item it, ItemSlot slot, bool dropOnPickup);

		public abstract void OnItemDroppedOnSlot(Item it, ItemSlot slot);

		private void Start()
		{
			mLayoutGrid.onReposition += mGroupSelector.Recenter;
		}

		/// <summary>
		/// The group selector's onFinished: the centred group becomes the active one.
		/// </summary>
		protected void ActivateSlotGroup()
		{
			SlotGroup centred = mGroupSelector.centeredObject != null ? mGroupSelector.centeredObject.GetComponent<SlotGroup>() : null;
			if (centred != null && centred != mActiveSlotGroup)
			{
				mActiveSlotGroup = centred;
				SlotGroupSelected();
			}
		}

		/// <summary>
		/// While an item is dragged, the active group's slots that take it show as selected.
		/// </summary>
		protected void OnItemDragging(Item it)
		{
			if (mActiveSlotGroup == null)
			{
				return;
			}
			foreach (ItemSlot slot in mActiveSlotGroup.Slots)
			{
				slot.Selected = it.SlotCheck(slot);
			}
		}
	}
}
