/*
 * Lists the ship factory's hulls as slot groups and turns item drags on their hull slots into
 * equip calls on the ship controller. Selecting a group starts editing a new hull, or a refit when
 * SetRefit was given true. When the resulting EditHullController arrives as a new base object, it
 * is attached to the active group and the cost panel. Dropping an item equips its id in that slot,
 * picking one up equips "EmptyHullComponent", and a denied equip undoes the last drop. Once a ship
 * controller is present, the active group needs its edit controller before any slot is changed.
 */
using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.TBar.Components;
using Lib.Core.Utils;
using Lib.Engine.GameData;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Linq;

namespace Game.UIControllers.ShipFactory.Components
{
    public class HullSlotGroupScrollerManager : SlotScrollerManager
    {
        [SerializeField] private ShipFactoryController mShipFactoryDialogController;
        public ItemScrollerManager mItemScroller;

        private string mShipFactoryId;
        private Controllers.Base.ModuleController mShipFactoryController;

        private bool mRefit;

        private ItemSlot mLastEditedSlot;

        /// <summary>
        /// Looks up the ship factory module once; its id is passed to every hull edit or refit. All
        /// handlers here are on static or base-wide events, and OnDestroy removes them.
        /// </summary>
        private void Awake()
        {
            mShipFactoryController = (ModuleController) RootView.Inst.BaseControl.GetMainBaseObject("ShipFactory");
            mShipFactoryId = mShipFactoryController.Id;

            if (mSlotGroups == null)
            {
                mSlotGroups = new List<SlotGroup>();
            }

            RootView.Inst.BaseControl.OnNewBaseObject += OnNewBaseObject;
            Item.OnItemDroppedOnSlot += OnItemDroppedOnSlot;
            Item.OnItemPickedUpFromSlot += OnItemPickedUpFromSlot;
            Item.OnItemDragging += OnItemDragging;
            HullSlotGroup.OnEquipItemDenied += OnSlotEquipDenied;

            mGroupSelector.onFinished += ActivateSlotGroup;
        }

        private void OnDestroy()
        {
            RootView.Inst.BaseControl.OnNewBaseObject -= OnNewBaseObject;
            Item.OnItemDragging -= OnItemDragging;
            Item.OnItemDroppedOnSlot -= OnItemDroppedOnSlot;
            Item.OnItemPickedUpFromSlot -= OnItemPickedUpFromSlot;
            HullSlotGroup.OnEquipItemDenied -= OnSlotEquipDenied;

            mGroupSelector.onFinished -= ActivateSlotGroup;
        }

        public void SetRefit(bool refit, string fleetId, string shipId)
        {
            mRefit = refit;
        }

        private void OnNewComponentEquiped(EquipedComponent comp)
        {
        }

        /// <summary>
        /// Only edit-hull controllers matter here, and the active group must be set and be a
        /// HullSlotGroup. Outside refit mode, the active ship controller's id, not the edit
        /// controller's, is stored as lastHullId in the factory's context.
        /// </summary>
        private void OnNewBaseObject(BaseObjectController obj)
        {
            if (obj is EditHullController)
            {
                ((HullSlotGroup) mActiveSlotGroup).EditInstanceController = (EditHullController) obj;
                mCostPanel.SetContext(((EditHullController) obj));
                if (!mRefit)
                    mShipFactoryController.CurrentContext["lastHullId"] = mActiveSlotGroup.Controller.Id;
            }
        }

        /// <summary>
        /// Requires an active group even when the cost panel is missing, because SetTabs always
        /// dereferences it.
        /// </summary>
        public override void SlotGroupSelected()
        {
            if (mCostPanel != null && mActiveSlotGroup != null && !mRefit)
            {
                ((BaseShipController) mActiveSlotGroup.Controller).EditNewHull(mShipFactoryId, 
                    mActiveSlotGroup.Controller.Id);
            }
            else if (mCostPanel != null && mActiveSlotGroup != null)
            {
                ((BaseShipController) mActiveSlotGroup.Controller).RefitHull(mShipFactoryId,
                    mActiveSlotGroup.Controller.Id);
            }
            
            mShipFactoryDialogController.SetTabs(mActiveSlotGroup.Controller as BaseShipController);
        }

        /// <summary>
        /// Names the new group from its type context: objectorder padded to two digits, then "000_"
        /// and the hull type, so order 3 with type ABC gives "03000_ABC". Only groups with a
        /// HullSlotGroup component are initialised and tracked, but the grid is asked to reposition
        /// its children either way.
        /// </summary>
        public override void AddSlotGroup(BaseObjectController controller, GameObject prefab)
        {
            if (mSlotGroups == null)
            {
                mSlotGroups = new List<SlotGroup>();
            }

            GameObject slotGroup = NGUITools.AddChild(mLayoutGrid.gameObject, prefab);
            HullSlotGroup groupmanager = slotGroup.GetComponent<HullSlotGroup>();

            Context context = Context.Root.Get(controller.FullContextStr + ".type");

            int objectOrder;
            context.TryGetValue("objectorder", out objectOrder);
            string hullType;
            context.TryGetValue("type", out hullType);

            StringBuilder label = Lib.Core.Utils.StringUtil.EmptyStringBuilder;
            if (objectOrder < 10)
            {
                label.Append(0);
            }
            label.Append(objectOrder).Append("000_").Append(hullType).ToString();
            slotGroup.name = label.ToString();

            if (groupmanager != null)
            {
                groupmanager.Controller = controller;
                groupmanager.mContextPath.Path = controller.FullContextStr;
                groupmanager.Init(mItemScroller, mItemDepth);
                mSlotGroups.Add(groupmanager);
                NGUITools.AdjustDepth(slotGroup, mItemDepth);
            }

            mLayoutGrid.repositionNow = true;
        }

        /// <summary>
        /// Empties the slot, equips "EmptyHullComponent" in its place on the edit instance, and
        /// destroys the item's object when dropOnPickup is set.
        /// </summary>
        public override void OnItemPickedUpFromSlot(Item it, ItemSlot slot, bool dropOnPickup)
        {
            slot.Occupied = null;

            string slotId = ((HullSlot) slot).SlotId;
            BaseShipController ship = ((HullSlotGroup) mActiveSlotGroup).ShipController;
            if (ship != null)
            {
                ship.EquipToHull(((HullSlotGroup) mActiveSlotGroup).EditInstanceController.Id,
                    slotId, "EmptyHullComponent");
            }

            if (dropOnPickup)
            {
                NGUITools.Destroy(it.gameObject);
            }
        }

        /// <summary>
        /// Destroys any item already in the slot so that each slot holds one item, then equips the
        /// dropped item's id. The slot is remembered only when a ship controller exists, so a
        /// denied equip can be undone.
        /// </summary>
        public override void OnItemDroppedOnSlot(Item it, ItemSlot slot)
        {
            if (slot.Occupied != null)
            {
                NGUITools.Destroy(slot.Occupied.gameObject);
            }

            slot.Occupied = it;

            string slotId = ((HullSlot) slot).SlotId;
            string controllerId = ((ItemSlotTypeByContext) it).Id;

            BaseShipController ship = ((HullSlotGroup) mActiveSlotGroup).ShipController;
            if (ship != null)
            {
                mLastEditedSlot = slot;
                ship.EquipToHull(((HullSlotGroup)mActiveSlotGroup).EditInstanceController.Id, slotId, controllerId);
            }
        }

        /// <summary>
        /// Undoes the last drop through the pickup path with dropOnPickup set. The remembered slot
        /// is kept afterwards, so a later denial acts on that slot again if it is occupied.
        /// </summary>
        private void OnSlotEquipDenied()
        {
            if(mLastEditedSlot != null && mLastEditedSlot.Occupied != null)
                OnItemPickedUpFromSlot(mLastEditedSlot.Occupied, mLastEditedSlot, true);
        }
    }
}
