using System.Collections.Generic;
using Game.Controllers.Base;
using Game.UIControllers.TBar.Components;
using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// The slots of one ship or module, its Controller; the group's object is bound to the
	/// controller's node (mContextPath).
	/// </summary>
	public abstract class SlotGroup : MonoBehaviour
	{
		public ContextPathComponent mContextPath;

		protected readonly List<ItemSlot> mSlots = new List<ItemSlot>();

		public BaseObjectController Controller { get; set; }

		public IList<ItemSlot> Slots
		{
			get { return mSlots; }
		}

		/// <summary>
		/// Makes the slots for the controller, with the items they hold made by the item scroller
		/// and raised by depth.
		/// </summary>
		public abstract void Init(ItemScrollerManager itemScroller, int depth);
	}
}
