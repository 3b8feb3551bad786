using System;
using Game.Controllers.Base;
using Game.UIControllers.Common.TBar;
using Game.UIControllers.ItemSelector.Components;
using Game.UIControllers.TBar.Components;
using UnityEngine;

namespace Game.UIControllers.Common
{
	/// <summary>
	/// Keeps one slot group, set from outside, and takes the items dropped on its slots and picked
	/// up from them: a dropped item replaces the one the slot held.
	/// </summary>
	public class SimpleSlotGroupManager : MonoBehaviour
	{
		private DynamicSlotGroup mSlotGroup;

		/// <summary>
		/// Raised each time a slot group has been set.
		/// </summary>
		public event Action OnSlotGroupSet;

		/// <summary>
		/// The group set last; null before any.
		/// </summary>
		public DynamicSlotGroup SlotGroup
		{
			get { return mSlotGroup; }
		}

		/// <summary>
		/// Binds the group to the controller and makes its slots, holding items made from
		/// itemPrefab by the item scroller.
		/// </summary>
		public void SetSlotGroup(DynamicSlotGroup slotGroup, BaseObjectController controller, HandheldItemScrollerManager itemScroller, GameObject itemPrefab)
		{
			mSlotGroup = slotGroup;
			slotGroup.Controller = controller;
			slotGroup.mContextPath.Path = controller.FullContextStr;
			slotGroup.Init(itemScroller, itemPrefab, 0);
			if (OnSlotGroupSet != null)
			{
				OnSlotGroupSet();
			}
		}

		private void Awake()
		{
			Item.OnItemDroppedOnSlot += OnItemDroppedOnSlot;
			Item.OnItemPickedUpFromSlot += OnItemPickedUpFromSlot;
		}

		private void OnDestroy()
		{
			Item.OnItemDroppedOnSlot -= OnItemDroppedOnSlot;
			Item.OnItemPickedUpFromSlot -= OnItemPickedUpFromSlot;
		}

		private void OnItemDroppedOnSlot(Item it, ItemSlot slot)
		{
			if (!HasSlot(slot))
			{
				return;
			}
			if (slot.Occupied != null)
			{
				NGUITools.Destroy(slot.Occupied.gameObject);
			}
			slot.Occupied = it;
		}

		private void OnItemPickedUpFromSlot(Item it, ItemSlot slot, bool dropOnPickup)
		{
			if (!HasSlot(slot))
			{
				return;
			}
			slot.Occupied = null;
			if (dropOnPickup)
			{
				NGUITools.Destroy(it.gameObject);
			}
		}

		private bool HasSlot(ItemSlot slot)
		{
			return mSlotGroup != null && mSlotGroup.Slots.Contains(slot);
		}
	}
}
