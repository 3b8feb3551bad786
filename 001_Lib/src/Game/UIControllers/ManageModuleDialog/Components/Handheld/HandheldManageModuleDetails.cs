/*
 * Drives the handheld module editing panel. It keeps a map from item category to item context
 * paths, shows those lists in an item scroller, and places chosen items into the selected slot of
 * a slot group. Init fills the map and must run before any category list is spawned or any item is
 * clicked, because both look categories up in it. Clicking a slot selects it and opens the item
 * selector dialog. Clicking an item either switches the scroller to that item's category and
 * schedules it for selection one frame later in Update, or copies it into the selected slot and
 * opens a stats, research or blueprint popup, whose load callbacks read the selected item when
 * they run.
 */
using System.Collections.Generic;
using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.Common;
using Game.UIControllers.Common.TBar;
using Game.UIControllers.ItemSelector.Components;
using Game.UIControllers.ShipFactory.Components;
using Game.UIControllers.TBar.Components;
using Lib.Core.Data;
using Lib.Core.Utils;
using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.ManageModuleDialog.Components.Handheld
{
    public class HandheldManageModuleDetails : MonoBehaviour
    {
        private const string SHIP_EQUIP = "ship";
        private const string MODULE_EQUIP = "module";

        [SerializeField]
        private GameObject mItemPrefab;

        [SerializeField]
        private GameObject mSlotSelectionPrefab;

        [SerializeField]
        private HandheldItemScrollerManager mItemScroller;

        [SerializeField]
        private GameObject mSlotGroupContainer;

        [SerializeField]
        private SimpleSlotGroupManager mSlotGroupManager;

        [SerializeField]
        private global::Game.UIControllers.Common.ModifiableStatsList mStatsList;

        [SerializeField]
        private ContextPathComponent mStatsListPath;

        /// <summary>
        /// Maps a category name (an item id minus its last three characters) to "objects."-prefixed
        /// context paths, kept in the order CreateItems met them. It is created in Init, and
        /// looking up an unknown category throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, List<string>> mCategories;
        private HandheldItemSelectorDialog mItemSelectorDialog;
        private Item mCurrentSelectedItem;
        private ItemSlot mCurrentSelectedItemSlot;

        /// <summary>
        /// Holds the pending selection for Update: the context path to find, the frames waited so
        /// far, and whether a selection is waiting.
        /// </summary>
        private string mItemToBeSelected;
        private int mFrameCounter = 0;
        private bool mUpdateItem = false;

        //Pop up
        private global::Game.UIControllers.Common.ResearchPopupDialog.Handheld.HandheldStatsPopupDialog mResearchPopupDialog;
        private global::Game.UIControllers.Common.BlueprintPopupDialog.Handheld.HandheldBlueprintPopupDialog mBlueprintPopupDialog;

        /// <summary>
        /// Keeps at most one slot marked Selected, because the old slot is cleared before the new
        /// one is marked. Assigning null only clears the current mark.
        /// </summary>
        public ItemSlot CurrentSelectedItemSlot
        {
            get { return mCurrentSelectedItemSlot;}
            set
            {
                if (mCurrentSelectedItemSlot != null)
                    mCurrentSelectedItemSlot.Selected = false;

                mCurrentSelectedItemSlot = value;

                if (mCurrentSelectedItemSlot != null)
                    mCurrentSelectedItemSlot.Selected = true;
            }
        }

        /// <summary>
        /// The item and slot click events are static, so OnDestroy removes these handlers again.
        /// Otherwise the static events would keep calling this destroyed component.
        /// </summary>
        protected virtual void Awake()
        {
            ItemSlot.OnItemSlotClicked += OnItemSlotClicked;
            Item.OnItemClicked += OnItemClicked;
        }

        /// <summary>
        /// Stays idle unless UpdateItem set the flag. On the first frame after that, the counter
        /// only goes from 0 to 1, so the scroller is searched one frame later, not in the same
        /// frame.
        /// </summary>
        protected virtual void Update()
        {
            if (mUpdateItem)
            {
                if (mFrameCounter > 0)
                {
                    Item item = mItemScroller.FindItemInScroller(mItemToBeSelected);
                    ItemSlotTypeByContext contextItem = item as ItemSlotTypeByContext;

                    mItemScroller.SetInfoButton(false);
                    // Only items that cannot be researched are selected in the scroller; the info
                    // button is hidden either way.
                    if (contextItem != null && contextItem.ItemResearchState == ItemSlotTypeByContext.ResearchState.NotResearchable)
                    {
                        mItemScroller.SelectItem(item);
                    }

                    // Only an empty selected slot is filled; with no slot selected (a slot group
                    // was set since) or an occupied one, nothing is placed.
                    if (mCurrentSelectedItemSlot != null && mCurrentSelectedItemSlot.Occupied == null)
                        AddItemToSlot(item);

                    // Turning the component off stops Update until UpdateItem enables it again.
                    mUpdateItem = false;
                    enabled = false;
                }
                else
                    mFrameCounter++;
            }
        }

        protected virtual void OnDestroy()
        {
            mSlotGroupManager.OnSlotGroupSet -= HandleOnSlotGroupSet;
            ItemSlot.OnItemSlotClicked -= OnItemSlotClicked;
            Item.OnItemClicked -= OnItemClicked;
        }

        /// <summary>
        /// Subscribes to the slot group manager here rather than in Awake, and OnDestroy removes
        /// the handler. The equip category stays null when there is no controller or its context
        /// lacks "type.equipCategory". In that case CreateItems drops every item that has an equip
        /// category restriction.
        /// </summary>
        public void Init(EditModuleController controller)
        {
            mSlotGroupManager.OnSlotGroupSet += HandleOnSlotGroupSet;
            mCategories = new Dictionary<string, List<string>>();

            string equipCategory;
            if (controller == null || !controller.CurrentContext.TryGetValue("type.equipCategory", out equipCategory))
                equipCategory = null;

            CreateItems(RootView.Inst.ModuleComponentTypeList(), equipCategory);
        }

        /// <summary>
        /// Loads asynchronously and hands the controller through to OnSlotGroupLoaded, which builds
        /// the group.
        /// </summary>
        public void LoadSlotGroup(string path, BaseObjectController controller)
        {
            DataManager.Inst.Load<BaseObjectController>(path, OnSlotGroupLoaded, controller);
        }

        private void OnSlotGroupLoaded(object obj, BaseObjectController controller)
        {
            GameObject slotGroupPrefab = obj as GameObject;

            DebugUtils.Assert(obj != null, "OnSlotGroupLoaded: obj is null");

            SetSlotGroup(controller, slotGroupPrefab, false);
        }

        /// <summary>
        /// Instantiates the prefab as a new child of the container. It then points the slot group
        /// manager, the stats list and the stats context path at the controller.
        /// </summary>
        public void SetSlotGroup(BaseObjectController slotGroupController, GameObject prefab, bool preloadSlotData)
        {
            GameObject slotGroup = NGUITools.AddChild(mSlotGroupContainer, prefab);

            mSlotGroupManager.SetSlotGroup(slotGroup.GetComponent<DynamicSlotGroup>(), 
                slotGroupController, mItemScroller, mItemPrefab);

            mStatsList.SetController(slotGroupController);
            mStatsListPath.Path = slotGroupController.FullContextStr;
        }

        /// <summary>
        /// Keeps the slot group that is already built and only swaps the controller behind it, the
        /// stats list and the stats context path.
        /// </summary>
        public void UpdateSlotGroupController(BaseObjectController slotGroupController)
        {
            mSlotGroupManager.SetSlotGroup(mSlotGroupManager.SlotGroup, 
                slotGroupController, mItemScroller, mItemPrefab);
            
            mStatsList.SetController(slotGroupController);
            mStatsListPath.Path = slotGroupController.FullContextStr;
        }

        /// <summary>
        /// A new slot group makes the old selection stale, so the selected slot is cleared.
        /// </summary>
        private void HandleOnSlotGroupSet()
        {
            CurrentSelectedItemSlot = null;

            HighlightNextValidSlot(false);
        }

        /// <summary>
        /// A non-null slot means the item was clicked where it sits in a slot. That slot is
        /// selected, the scroller switches to the item's category only if it differs, and the item
        /// is scheduled for selection next frame. A null slot means an item from the scroller: a
        /// copy goes into the selected slot, and a popup opens only when its research state is not
        /// NotResearchable.
        /// </summary>
        public void OnItemClicked(Item item, ItemSlot slot)
        {
            mCurrentSelectedItem = item;

            if (slot != null)
            {
                CurrentSelectedItemSlot = slot;

                SpawnCategoryItemList(mCategories[item.CurrentCategory].ToArray(), item.CurrentCategory, false);

                UpdateItem(item.mContextPath.Path);
            }
            else
            {
                AddItemToSlot(item);

                ItemSlotTypeByContext contextItem = item as ItemSlotTypeByContext;
                if (contextItem != null && contextItem.ItemResearchState != ItemSlotTypeByContext.ResearchState.NotResearchable)
                {
                    SpawnPopup();
                }
            }
        }

        /// <summary>
        /// Selects the slot before queueing the selector, because the selector's load callback
        /// reads the selected slot's type. The selection marker, if one is assigned, is shown and
        /// moved onto the slot.
        /// </summary>
        private void OnItemSlotClicked(ItemSlot it)
        {
            CurrentSelectedItemSlot = it;

            SpawnItemSelector();

            if (mSlotSelectionPrefab != null)
            {
                NGUITools.SetActive(mSlotSelectionPrefab, true);
                mSlotSelectionPrefab.transform.position = it.transform.position;
            }
        }

        /// <summary>
        /// Places a new scroller item into the slot, not the clicked item itself. The new item is
        /// built from the clicked item's controller, or from its context path with a leading "/".
        /// Nothing happens without a selected slot or when the item's SlotCheck rejects that slot.
        /// </summary>
        private void AddItemToSlot(Item item)
        {
            if (CurrentSelectedItemSlot != null && item.SlotCheck(CurrentSelectedItemSlot))
            {
                Vector3 position = item.transform.localPosition;
                Item tmpitem;

                if (item.Controller != null)
                {
                    tmpitem = mItemScroller.AddItemAndReturn(item.Controller, mItemPrefab, position, false);
                }
                else
                {
                    tmpitem = mItemScroller.AddItemAndReturn("/" + item.mContextPath.Path, mItemPrefab, position, false);
                }

                CurrentSelectedItemSlot.PlaceItemInSlot(tmpitem);
            }
        }

        private void AddItemToSlot(string context)
        {
            if (CurrentSelectedItemSlot != null)
            {
                Vector3 position = mCurrentSelectedItemSlot.transform.localPosition;
                Item tmpitem = mItemScroller.AddItemAndReturn("/" + context, mItemPrefab, position, false);

                CurrentSelectedItemSlot.PlaceItemInSlot(tmpitem);
            }
        }

        private void SpawnItemSelector()
        {
            Lib.Engine.Entity.UI.UIManagement.UIManager.Inst.QueueDialog(
                "ItemSelector",
                "UIAssets/Prefabs/Platforms/HandheldDevice/ItemSelector/Handheld-ItemSelectorDialog.prefab",
                Lib.Core.Process.Call<GameObject>.Make(OnItemSelectorDialogLoaded), 45, 12 );
        }

        /// <summary>
        /// Passes the selected slot's type as a string, so that slot must still be set when loading
        /// finishes.
        /// </summary>
        private void OnItemSelectorDialogLoaded(GameObject obj)
        {
            mItemSelectorDialog = obj.GetComponent<HandheldItemSelectorDialog>();
            if (mItemSelectorDialog != null)
            {
                mItemSelectorDialog.OnDialogClosed += HandleOnItemSelectorDialogClosed;
                mItemSelectorDialog.Init(
                    global::Game.UIControllers.Common.SingleI.HandheldSingleIBar.IBarType.Module,
                    mCurrentSelectedItemSlot.Type.ToString(),
                    true,
                    null);
            }
        }

        /// <summary>
        /// Drops the handler and the reference, so the next selector dialog gets a fresh
        /// subscription.
        /// </summary>
        private void HandleOnItemSelectorDialogClosed()
        {
            if (mItemSelectorDialog != null)
            {
                mItemSelectorDialog.OnDialogClosed -= HandleOnItemSelectorDialogClosed;
                mItemSelectorDialog = null;
            }
        }

        /// <summary>
        /// Public entry for switching the scroller to a category; it throws for a category that
        /// Init did not create.
        /// </summary>
        public void SpawnItemList(string category)
        {
            SpawnCategoryItemList(mCategories[category].ToArray(), category, false);
        }

        private void SpawnCategoryItemList(BaseObjectController[] s, string cat, bool selectDefault, bool forced = false)
        {
            if (mItemScroller != null)
            {
                if (forced || mItemScroller.CurrentCategory != cat)
                    mItemScroller.SpawnItemList(s, mItemPrefab, cat, selectDefault);
            }
        }

        /// <summary>
        /// Respawns the list only when forced or when the scroller shows another category, so
        /// repeated clicks within one category keep the current list.
        /// </summary>
        private void SpawnCategoryItemList(string[] s, string cat, bool selectDefault, bool forced = false)
        {
            if (mItemScroller != null)
            {
                if (forced || mItemScroller.CurrentCategory != cat)
                    mItemScroller.SpawnItemList(s, mItemPrefab, cat, selectDefault);
            }
        }

        /// <summary>
        /// Builds mCategories from module type ids and skips some of them. A type containing "BLU"
        /// needs a base and a blueprint named "BLU_" plus that type with at least one piece. An
        /// item with an equip category restriction is kept only if the given equip category occurs
        /// within the restriction text. Kept ids go under their id minus the last three characters,
        /// for example ABCD012 under ABCD, so ids shorter than three characters make Substring
        /// throw. Calling this again appends to the existing lists.
        /// </summary>
        public void CreateItems(string[] Equipment, string equipCategory)
        {
            for (int x = 0; x < Equipment.Length; x++)
            {
                Lib.Engine.GameData.Context itemContext = Lib.Engine.GameData.Context.Root.Get("objects." + Equipment[x]);

                string type;
                if (itemContext.TryGetValue("type", out type) && !string.IsNullOrEmpty(type) && type.Contains("BLU"))
                {
                    if (RootView.Inst.BaseControl == null)
                        continue;

                    BlueprintController bc = RootView.Inst.BaseControl.GetBlueprint("BLU_" + type);

                    if (bc == null || bc.NumberOfPieces < 1)
                        continue;
                }

                string equipCategoryRestriction;
                if (itemContext.TryGetValue("equipCategoryRestriction", out equipCategoryRestriction))
                {
                    if (equipCategory == null || equipCategoryRestriction.IndexOf(equipCategory) == -1)
                        continue;
                }

                string category = Equipment[x].Substring(0, Equipment[x].Length - 3);
                int level;
                itemContext.TryGetValue("level", out level);

                if (mCategories.ContainsKey(category))
                    mCategories[category].Add("objects." + Equipment[x]);
                else
                {
                    mCategories.Add(category, new System.Collections.Generic.List<string>());
                    mCategories[category].Add("objects." + Equipment[x]);
                }
            }
        }

        /// <summary>
        /// Walks the category's list from its start while each entry has "cb" equal to 1, and takes
        /// the last entry of that leading run. That entry is the highest level only if the list is
        /// in ascending level order. For cb values 1, 1, 0, 1 the second entry is chosen, and if
        /// the first entry fails nothing is scheduled. The info button is hidden in every case, and
        /// an unknown category throws.
        /// </summary>
        public void EquipHighestLevelItem(string category)
        {
            string highestLevelContextString = string.Empty;

            int index = 0;
            int lastIndex = mCategories[category].Count - 1;

            while (index <= lastIndex)
            {
                Lib.Engine.GameData.Context item = Lib.Engine.GameData.Context.Root.Get(mCategories[category][index]);

                int currencyType;
                if (item.TryGetValue("cb", out currencyType) && currencyType == 1)
                {
                    highestLevelContextString = mCategories[category][index];
                }
                else
                {
                    break;
                }

                index++;
            }

            if (!string.IsNullOrEmpty(highestLevelContextString))
                UpdateItem(highestLevelContextString);

            mItemScroller.SetInfoButton(false);
        }

        /// <summary>
        /// Schedules a selection for Update. Calling this again before it runs replaces the path
        /// and restarts the one-frame wait.
        /// </summary>
        private void UpdateItem(string contextPath)
        {
            mFrameCounter = 0;
            mItemToBeSelected = contextPath;
            mUpdateItem = true;
            enabled = true;
        }

        /// <summary>
        /// Expects mCurrentSelectedItem to be an ItemSlotTypeByContext, which OnItemClicked checks
        /// before calling. Blueprints take priority over research state, and the stats and research
        /// popups share one load callback and component type.
        /// </summary>
        public void SpawnPopup()
        {
            ItemSlotTypeByContext contextItem = mCurrentSelectedItem as ItemSlotTypeByContext;

            if (contextItem.IsBlueprint)
            {
                Lib.Engine.Entity.UI.UIManagement.UIManager.Inst.QueueDialog(
                            "BlueprintPopup",
                            "UIAssets/Prefabs/Platforms/HandheldDevice/Blueprints/Handheld-BlueprintPopupDialog.prefab",
                            Lib.Core.Process.Call<GameObject>.Make(OnBlueprintPopupDialogLoaded), 45, 0);
            }
            else if (contextItem.ItemResearchState == ItemSlotTypeByContext.ResearchState.NotResearchable)
            {
                Lib.Engine.Entity.UI.UIManagement.UIManager.Inst.QueueDialog(
                            "StatsPopup",
                            "UIAssets/Prefabs/Platforms/HandheldDevice/Common/Handheld-StatsPopupDialog.prefab",
                            Lib.Core.Process.Call<GameObject>.Make(OnResearchPopupDialogLoaded), 45, 0);
            }
            else
            {
                Lib.Engine.Entity.UI.UIManagement.UIManager.Inst.QueueDialog(
                            "ResearchPopup",
                            "UIAssets/Prefabs/Platforms/HandheldDevice/Research/Handheld-ResearchPopupDialog.prefab",
                            Lib.Core.Process.Call<GameObject>.Make(OnResearchPopupDialogLoaded), 45, 0);
            }
        }

        private void OnResearchPopupDialogLoaded(GameObject obj)
        {
            mResearchPopupDialog = obj.GetComponent<global::Game.UIControllers.Common.ResearchPopupDialog.Handheld.HandheldStatsPopupDialog>();
            if (mResearchPopupDialog != null)
            {
                mResearchPopupDialog.OnDialogClosed += HandleOnPopupDialogClosed;
                // Strips "objects." and prefixes "objects.RES_", so "objects.ABC" becomes
                // "objects.RES_ABC".
                string contextPath = "objects.RES_" + mCurrentSelectedItem.mContextPath.FullContextPath.Replace("objects.", string.Empty);
                mResearchPopupDialog.SetContentPath("researchItem");
                mResearchPopupDialog.Init(contextPath, null);
            }
        }

        private void OnBlueprintPopupDialogLoaded(GameObject obj)
        {
            mBlueprintPopupDialog = obj.GetComponent<global::Game.UIControllers.Common.BlueprintPopupDialog.Handheld.HandheldBlueprintPopupDialog>();
            if (mBlueprintPopupDialog != null)
            {
                mBlueprintPopupDialog.OnDialogClosed += HandleOnPopupDialogClosed;
                // Turns "objects.ABC" into "BLU_ABC" and looks for a blueprint with that type id;
                // the popup gets null if none is found.
                BlueprintController controller = FindBlueprintController(mCurrentSelectedItem.mContextPath.FullContextPath.Replace("objects.", "BLU_"));
                mBlueprintPopupDialog.Init(controller);
            }
        }

        /// <summary>
        /// This close handler is shared by both popup kinds, so whichever reference is still held
        /// gets unsubscribed and cleared.
        /// </summary>
        private void HandleOnPopupDialogClosed()
        {
            if (mResearchPopupDialog != null)
            {
                mResearchPopupDialog.OnDialogClosed -= HandleOnPopupDialogClosed;
                mResearchPopupDialog = null;
            }

            if (mBlueprintPopupDialog != null)
            {
                mBlueprintPopupDialog.OnDialogClosed -= HandleOnPopupDialogClosed;
                mBlueprintPopupDialog = null;
            }
        }

        /// <summary>
        /// Scans every blueprint controller of the base in turn and returns the first with a
        /// matching type id, or null if none matches.
        /// </summary>
        private BlueprintController FindBlueprintController(string id)
        {
            foreach (var c in RootView.Inst.BaseControl.FindAllObjectsOf<BlueprintController>())
            {
                if (c.TypeId == id)
                {
                    return c;
                }
            }
            return null;
        }

        private bool IsBlueprint(string contextPath)
        {
            return contextPath.Contains("BLU");
        }

        private void HighlightNextValidSlot(bool forceFindEmpty)
        {
            if (mSlotGroupManager == null || mSlotGroupManager.SlotGroup == null)
                return;
        }
    }
}
