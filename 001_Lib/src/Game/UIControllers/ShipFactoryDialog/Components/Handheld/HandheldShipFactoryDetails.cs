/*
 * Handheld ship-factory details panel that builds a map of equipment categories at Init, hosts one
 * slot-group prefab, and routes slot and item clicks into the item scroller. It subscribes to the
 * static click events of ItemSlot and Item in Awake and removes them in OnDestroy, while the
 * slot-group event is hooked in Init. Equipping by path is deferred: UpdateItem stores the path
 * and enables the component, and a later Update finds the item in the scroller, selects it, fills
 * an empty selected slot and disables itself again. The item selector and the info popups are
 * queued through the UI manager, and their close events are unhooked when they close.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Game.Controllers;
using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.Common;
using Lib.Core.Data;
using Lib.Engine.Components;

namespace Game.UIControllers.ShipFactoryDialog.Components.Handheld
{
	public class HandheldShipFactoryDetails : MonoBehaviour
	{
		private const string SHIP_EQUIP = "ship";
		private const string MODULE_EQUIP = "module";

		[SerializeField]
		private GameObject mRootItemPrefab = null;

		[SerializeField]
		private GameObject mItemPrefab = null;

		[SerializeField]
		private GameObject mSlotSelectionPrefab = null;

		[SerializeField]
		private global::Game.UIControllers.ItemSelector.Components.HandheldItemScrollerManager mItemScroller = null;
		
		[SerializeField]
		private global::Game.UIControllers.Common.MultiStateButton.MultiStateButton mAddRemoveButton = null;
		
		[SerializeField]
		private GameObject mSlotGroupContainer;

		[SerializeField]
		private SimpleSlotGroupManager mSlotGroupManager = null;

		[SerializeField]
		private global::Game.UIControllers.Common.ModifiableStatsList mStatsList = null;

		[SerializeField]
		private Lib.Engine.Components.ContextPathComponent mStatsListPath = null;

		/// <summary>
		/// Maps a category key (the equipment id without its last three characters) to
		/// "objects."-prefixed context paths, in the order of the equipment list given to
		/// CreateItems; it is null until Init runs.
		/// </summary>
		private Dictionary<string, List<string>> mCategories;

		private ItemSelector.Components.HandheldItemSelectorDialog mItemSelectorDialog;

		private global::Game.UIControllers.TBar.Components.Item mCurrentSelectedItem;

		private global::Game.UIControllers.TBar.Components.ItemSlot mCurrentSelectedItemSlot;

		/// <summary>
		/// Deferred-selection state written by UpdateItem and consumed by Update.
		/// </summary>
		private string mItemToBeSelected;
		private int mFrameCounter;
		private bool mUpdateItem;

		private global::Game.UIControllers.Common.ResearchPopupDialog.Handheld.HandheldStatsPopupDialog mResearchPopupDialog;
		private global::Game.UIControllers.Common.BlueprintPopupDialog.Handheld.HandheldBlueprintPopupDialog mBlueprintPopupDialog;

		/// <summary>
		/// Animator on the slot selection marker, looked up in Awake; when the marker has none, the
		/// marker is only moved and not animated.
		/// </summary>
		private Animator mSlotSelectionAnimation;

		/// <summary>
		/// The setter deselects the old slot, selects the new one, moves the marker onto it or
		/// hides the marker for null, and then refreshes the scroller's equipped highlight.
		/// </summary>
		public TBar.Components.ItemSlot CurrentSelectedItemSlot
		{
			get { return mCurrentSelectedItemSlot; }
			set
			{
				if(mCurrentSelectedItemSlot != null)
				{
					mCurrentSelectedItemSlot.Selected = false;
				}

				mCurrentSelectedItemSlot = value;
				if (mCurrentSelectedItemSlot != null)
				{
					mCurrentSelectedItemSlot.Selected = true;
				}

				if(mSlotSelectionPrefab != null)
				{

					if(mCurrentSelectedItemSlot != null)
					{
						NGUITools.SetActive(mSlotSelectionPrefab, true);
						mSlotSelectionPrefab.transform.position = mCurrentSelectedItemSlot.transform.position;
						if(mSlotSelectionAnimation != null)
						{
							// Layer -1 with normalized time 0 restarts the state from its
							// beginning, so the animation replays even if it is already playing.
							mSlotSelectionAnimation.Play("SlotSelectedAnimation", -1, 0);
						}
					}
					else
					{
						NGUITools.SetActive(mSlotSelectionPrefab, false);
					}
				}

				UpdateHighlightedLevel();
			}
		}

		#region MonoBehaviour
		/// <summary>
		/// These events are static, so every live instance gets clicks from all slots and items;
		/// OnDestroy must remove the handlers or destroyed instances would keep receiving them.
		/// </summary>
		protected virtual void Awake()
		{
			TBar.Components.ItemSlot.OnItemSlotClicked += OnItemSlotClicked;
			TBar.Components.Item.OnItemClicked += OnItemClicked;

			if (mSlotSelectionPrefab != null)
			{
				mSlotSelectionAnimation = mSlotSelectionPrefab.GetComponent<Animator>();
			}
		}

		protected virtual void Update()
		{
			if (mUpdateItem)
			{
				// The first Update after UpdateItem only raises the counter from 0 to 1, and the
				// lookup runs on the next one.
				if (mFrameCounter > 0)
				{
					var item = mItemScroller.FindItemInScroller(mItemToBeSelected);
					var testSlotType = item as ShipFactory.Components.ItemSlotTypeByContext;

					mItemScroller.SetInfoButton(false);

					// Only items in the NotResearchable state are selected in the scroller; other
					// items are still used below for filling the slot.
					if (testSlotType != null && testSlotType.ItemResearchState == ShipFactory.Components.ItemSlotTypeByContext.ResearchState.NotResearchable)
					{
						mItemScroller.SelectItem(item);
					}
					


					// An empty selected slot is filled with the found item; an occupied one is left
					// as is, and with no slot selected nothing is filled.
					if (mCurrentSelectedItemSlot != null && mCurrentSelectedItemSlot.Occupied == null)
					{
						AddItemToSlot(item);
					}

					UpdateAddButton();

					mUpdateItem = false;
					if (mSlotSelectionAnimation != null)
					{
						mSlotSelectionAnimation.Play("SlotSelectedAnimation", -1, 0);
					}
					// Turning the component off stops Update polling until UpdateItem enables it
					// again.
					enabled = false;
				}
				else
				{
					++mFrameCounter;
				}
			}
		}			

		protected virtual void OnDestroy()
		{
			// mSlotGroupManager has no null check here, so it must be assigned in the inspector.
			mSlotGroupManager.OnSlotGroupSet -= HandleOnSlotGroupSet;
			TBar.Components.ItemSlot.OnItemSlotClicked -= OnItemSlotClicked;
			TBar.Components.Item.OnItemClicked -= OnItemClicked;
		}
		#endregion

		#region Public
		/// <summary>
		/// Rebuilds the category map from scratch; with a null controller or no
		/// "type.equipCategory" key, equipCategory stays null and CreateItems drops every item that
		/// carries an equipCategoryRestriction.
		/// </summary>
		public void Init(EditHullController controller)
		{
			mSlotGroupManager.OnSlotGroupSet += HandleOnSlotGroupSet;

			mCategories = new Dictionary<string, List<string>>();
			string equipCategory;
			if(controller == null || !controller.CurrentContext.TryGetValue("type.equipCategory", out equipCategory))
			{
				equipCategory = null;
			}
			CreateItems(RootView.Inst.ShipEquipmentTypeList(), equipCategory);
		}

		/// <summary>
		/// The controller rides along with the asynchronous load and comes back in
		/// OnSlotGroupLoaded.
		/// </summary>
		public void LoadSlotGroup(string path, BaseObjectController controller)
		{
			DataManager.Inst.Load<global::Game.Controllers.Base.BaseObjectController>(path, OnSlotGroupLoaded, controller);
		}

		private void OnSlotGroupLoaded(object obj, BaseObjectController controller)
		{
			GameObject slotGroupPrefab = obj as GameObject;
			// The assert checks obj rather than the cast result, so a loaded object that is not a
			// GameObject passes a null prefab on.
			Lib.Core.Utils.DebugUtils.Assert(obj != null, "OnSlotGroupLoaded: obj is null");
			SetSlotGroup(controller, slotGroupPrefab, false);
		}

		/// <summary>
		/// Instantiates the prefab under the container and passes its DynamicSlotGroup to the
		/// manager with the scroller and item prefab, then binds the stats list and its context
		/// path to the same controller.
		/// </summary>
		public void SetSlotGroup(BaseObjectController slotGroupController, GameObject prefab, bool preloadSlotData)
		{
			GameObject clone = NGUITools.AddChild(mSlotGroupContainer, prefab);
			mSlotGroupManager.SetSlotGroup(clone.GetComponent<global::Game.UIControllers.Common.TBar.DynamicSlotGroup>(), slotGroupController, mItemScroller, mItemPrefab);

			mStatsList.SetController(slotGroupController);
			mStatsListPath.Path = slotGroupController.FullContextStr;
			UpdateHighlightedLevel(); 
		}

		/// <summary>
		/// Keeps the current slot-group instance and only rebinds the controller; unlike
		/// SetSlotGroup it does not refresh the highlight.
		/// </summary>
		public void UpdateSlotGroupController(BaseObjectController slotGroupController)
		{
			mSlotGroupManager.SetSlotGroup(mSlotGroupManager.SlotGroup, slotGroupController, mItemScroller, mItemPrefab);
			mStatsList.SetController(slotGroupController);
			mStatsListPath.Path = slotGroupController.FullContextStr;
		}

		/// <summary>
		/// Runs when the manager reports a new slot group, clearing the slot selection before the
		/// add button is refreshed.
		/// </summary>
		private void HandleOnSlotGroupSet()
		{
			CurrentSelectedItemSlot = null;
			HighlightNextValidSlot(false);
			UpdateAddButton();
		}

		/// <summary>
		/// A non-null slot means an item already in a slot was clicked: that slot is selected, its
		/// category list shown and the item queued for deferred selection. A null slot means a list
		/// item was clicked and is equipped directly, with a popup for anything not
		/// NotResearchable. item.CurrentCategory must be a key of mCategories.
		/// </summary>
		public void OnItemClicked(TBar.Components.Item item, TBar.Components.ItemSlot slot)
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

				var testResearch = item as ShipFactory.Components.ItemSlotTypeByContext;
				if (testResearch != null && testResearch.ItemResearchState != ShipFactory.Components.ItemSlotTypeByContext.ResearchState.NotResearchable)
				{
					SpawnPopup();
				}
			}

			UpdateHighlightedLevel();
		}

		private void OnNewItemSelected(TBar.Components.Item item)
		{
		}

		/// <summary>
		/// Selecting a slot opens the item selector in equip-on-select mode.
		/// </summary>
		private void OnItemSlotClicked(TBar.Components.ItemSlot it)
		{
			CurrentSelectedItemSlot = it;
			SpawnItemSelector(true);
		}

		/// <summary>
		/// Nothing happens without a selected slot or when the item fails SlotCheck. A new item is
		/// created in the scroller, from the controller when there is one or else from "/" plus the
		/// context path, and placed in the slot; the clicked item itself stays where it was.
		/// </summary>
		private void AddItemToSlot(TBar.Components.Item item)
		{
			if (CurrentSelectedItemSlot != null && item.SlotCheck(CurrentSelectedItemSlot))
			{
				Vector3 position = item.transform.localPosition;

				//If this item is being added to a slot, make it into a root item
				TBar.Components.Item slotItem;
				if (item.Controller != null)
				{
					slotItem = mItemScroller.AddItemAndReturn(item.Controller, mItemPrefab, position, false);
				}
				else
				{
					slotItem = mItemScroller.AddItemAndReturn("/" + item.mContextPath.Path, mItemPrefab, position, false);
				}

				CurrentSelectedItemSlot.PlaceItemInSlot(slotItem);


				UpdateHighlightedLevel();
			}
		}

		/// <summary>
		/// Unlike the Item overload this skips SlotCheck and places the new item at the slot's own
		/// local position.
		/// </summary>
		private void AddItemToSlot(string context)
		{
			if (CurrentSelectedItemSlot != null)
			{
				Vector3 position = mCurrentSelectedItemSlot.transform.localPosition;

				//If this item is being added to a slot, make it into a root item
				TBar.Components.Item slotItem = mItemScroller.AddItemAndReturn("/" + context, mItemPrefab, position, false);

				CurrentSelectedItemSlot.PlaceItemInSlot(slotItem);

				UpdateHighlightedLevel();
			}
		}

		/// <summary>
		/// equipOnSelect is carried through the load callback into the dialog's Init.
		/// </summary>
		private void SpawnItemSelector(bool equipOnSelect)
		{
			Lib.Core.Utils.Singleton<Lib.Engine.Entity.UI.UIManagement.UIManager>.Inst.QueueDialog
				(
				"ItemSelector",
				"UIAssets/Prefabs/Platforms/HandheldDevice/ItemSelector/Handheld-ItemSelectorDialog.prefab",
				Lib.Core.Process.Call<GameObject>.Make(OnItemSelectorDialogLoaded, equipOnSelect),
				45,
				12
			);
		}

		private void OnItemSelectorDialogLoaded(GameObject obj, bool equipOnSelect)
		{
			mItemSelectorDialog = obj.GetComponent<global::Game.UIControllers.ItemSelector.Components.HandheldItemSelectorDialog>();
			if (mItemSelectorDialog != null)
			{
				mItemSelectorDialog.OnDialogClosed += HandleOnItemSelectorDialogClosed;

				// CurrentSelectedItemSlot must still be set when the dialog finishes loading,
				// since its type names what the selector lists.
				mItemSelectorDialog.Init(Common.SingleI.HandheldSingleIBar.IBarType.Ship, CurrentSelectedItemSlot.Type.ToString(), equipOnSelect, null);
			}
		}

		private void HandleOnItemSelectorDialogClosed()
		{
			if (mItemSelectorDialog != null)
			{
				mItemSelectorDialog.OnDialogClosed -= HandleOnItemSelectorDialogClosed;
				mItemSelectorDialog = null;
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException for a category that CreateItems did not add.
		/// </summary>
		public void SpawnItemList(string category)
		{
			SpawnCategoryItemList(mCategories[category].ToArray(), category, false);
		}

		/// <summary>
		/// The list is rebuilt only when forced or when the category differs from the scroller's
		/// current one, so clicks inside the same category keep the existing list.
		/// </summary>
		private void SpawnCategoryItemList(BaseObjectController[] s, string cat, bool selectDefault, bool forced = false)
		{
			if (mItemScroller != null)
			{
				if (forced || mItemScroller.CurrentCategory != cat)
				{
					mItemScroller.SpawnItemList(s, mRootItemPrefab, cat, selectDefault);
				}
			}
		}

		private void SpawnCategoryItemList(string[] s, string cat, bool selectDefault, bool forced = false)
		{
			if(mItemScroller != null)
			{
				if (forced || mItemScroller.CurrentCategory != cat)
				{
					mItemScroller.SpawnItemList(s, mRootItemPrefab, cat, selectDefault);
				}
			}
		}

		/// <summary>
		/// Each equipment id passes two filters before it is stored. A type containing "BLU" needs
		/// a base controller and a "BLU_"+type blueprint with at least one piece. An item with
		/// equipCategoryRestriction is kept only when equipCategory is non-null and occurs inside
		/// that restriction string. A repeated id is added twice.
		/// </summary>
		public void CreateItems(string[] Equipment, string equipCategory)
		{
			for(int i = 0; i < Equipment.Length; i++)
			{
				var tempContext = Lib.Engine.GameData.Context.Root.Get("objects." + Equipment[i]);
				string type;

				//immediately check the item for blueprints
				if(tempContext.TryGetValue("type", out type) && !string.IsNullOrEmpty(type) && type.Contains("BLU"))
				{
					//block this item from being added to the dictionary
					//if the player does not have blueprints
					if(RootView.Inst.BaseControl == null)
					{
						continue;
					}

					var blueprint = RootView.Inst.BaseControl.GetBlueprint(Lib.Core.Utils.StringUtil.EmptyStringBuilder.Append("BLU_").Append(type).ToString());

					if (blueprint == null || blueprint.NumberOfPieces < 1) //don't show blueprint if 0pieces
						continue;
				}

				string equipCat;
				if(tempContext.TryGetValue("equipCategoryRestriction", out equipCat) && (equipCategory == null || equipCat.IndexOf(equipCategory) == -1))
				{
					continue;
				}

				// An id of 10 characters gives a key of its first 7; an id shorter than 3
				// characters makes Substring throw.
				string category = Equipment[i].Substring(0,Equipment[i].Length-3);

				int level;
				tempContext.TryGetValue("level", out level);
				
				// The first id of a category creates its list, and later ids append to it.
				if (mCategories.ContainsKey(category))
				{
					mCategories[category].Add(Lib.Core.Utils.StringUtil.EmptyStringBuilder.Append("objects.").Append(Equipment[i]).ToString());
				}
				else
				{
					mCategories.Add(category, new List<string>());
					mCategories[category].Add(Lib.Core.Utils.StringUtil.EmptyStringBuilder.Append("objects.").Append(Equipment[i]).ToString());
				}
			}
		}
		#endregion

		#region Private
		/// <summary>
		/// Acts only when the selected slot is occupied; with no slot or an empty one, the
		/// scroller's equipped marker keeps its last value.
		/// </summary>
		private void UpdateHighlightedLevel()
		{
			if(mCurrentSelectedItemSlot != null && mCurrentSelectedItemSlot.Occupied != null)
			{
				mItemScroller.SetEquippedItem(mCurrentSelectedItemSlot.Occupied);
			}
		}

		/// <summary>
		/// Walks the category list in order, keeps the last path whose "cb" value is 1, and stops
		/// at the first one that fails. For cb values 1, 1, 0, 1 it picks the second entry; if the
		/// first fails, nothing is equipped.
		/// </summary>
		public void EquipHighestLevelItem(string category)
		{
			string highest = string.Empty;
			for (var i = 0; i < mCategories[category].Count; i++)
			{
				var tempContext = Lib.Engine.GameData.Context.Root.Get(mCategories[category][i]);
				int level;
				
				if(tempContext.TryGetValue("cb", out level) && level == 1)
				{
					highest = mCategories[category][i];
				}
				else
				{
					break;
				}


			}
			UnityEngine.Debug.Log("add " + highest);
			if(!string.IsNullOrEmpty(highest))
			{
				UpdateItem(highest);
			}

			mItemScroller.SetInfoButton(false);
		}

		/// <summary>
		/// A null or empty path only turns the info button off.
		/// </summary>
		public void EquipSpecificItem(string item)
		{
			UnityEngine.Debug.Log("add " + item);
			if (!string.IsNullOrEmpty(item))
			{
				UpdateItem(item);
			}

			mItemScroller.SetInfoButton(false);
		}

		/// <summary>
		/// Resetting the counter restarts the one-frame wait even if a selection was already
		/// pending, and the newer path replaces the older one.
		/// </summary>
		private void UpdateItem(string contextPath)
		{
			mFrameCounter = 0;
			mItemToBeSelected = contextPath;
			mUpdateItem = true;
			enabled = true;
		}

		/// <summary>
		/// Chooses among three dialogs: blueprint for blueprints, stats for NotResearchable items,
		/// research otherwise. The last two share one load callback. mCurrentSelectedItem must be
		/// an ItemSlotTypeByContext, or the cast gives null and IsBlueprint throws.
		/// </summary>
		public void SpawnPopup()
		{
			var item = mCurrentSelectedItem as ShipFactory.Components.ItemSlotTypeByContext;
			
			if (item.IsBlueprint)
			{
				Lib.Core.Utils.Singleton<Lib.Engine.Entity.UI.UIManagement.UIManager>.Inst.QueueDialog
				(
					"BlueprintPopup",
					"UIAssets/Prefabs/Platforms/HandheldDevice/Blueprints/Handheld-BlueprintPopupDialog.prefab",
					Lib.Core.Process.Call<GameObject>.Make(OnBlueprintPopupDialogLoaded),
					45,
					0
				);
			}
			else
			{
				// Research
				if (item.ItemResearchState == ShipFactory.Components.ItemSlotTypeByContext.ResearchState.NotResearchable)
				{
					Lib.Core.Utils.Singleton<Lib.Engine.Entity.UI.UIManagement.UIManager>.Inst.QueueDialog
					(
						"StatsPopup",
						"UIAssets/Prefabs/Platforms/HandheldDevice/Common/Handheld-StatsPopupDialog.prefab",
						Lib.Core.Process.Call<GameObject>.Make(OnResearchPopupDialogLoaded),
						45,
						0
					);
				}
				else
				{
					Lib.Core.Utils.Singleton<Lib.Engine.Entity.UI.UIManagement.UIManager>.Inst.QueueDialog
					(
						"ResearchPopup",
						"UIAssets/Prefabs/Platforms/HandheldDevice/Research/Handheld-ResearchPopupDialog.prefab",
						Lib.Core.Process.Call<GameObject>.Make(OnResearchPopupDialogLoaded),
						45,
						0
					);
				}
			}
		}

		private void OnResearchPopupDialogLoaded(GameObject obj)
		{
			mResearchPopupDialog = obj.GetComponent<global::Game.UIControllers.Common.ResearchPopupDialog.Handheld.HandheldStatsPopupDialog>();
			if (mResearchPopupDialog != null)
			{
				mResearchPopupDialog.OnDialogClosed += HandleOnPopupDialogClosed;

				//have to replace "objects." with "RES_" 
				var researchID = Lib.Core.Utils.StringUtil.EmptyStringBuilder.Append("objects.RES_").Append(mCurrentSelectedItem.mContextPath.FullContextPath.Replace("objects.", string.Empty)).ToString();

				mResearchPopupDialog.SetContentPath("researchItem");
				mResearchPopupDialog.Init(researchID, null);
			}
		}

		private void OnBlueprintPopupDialogLoaded(GameObject obj)
		{
			mBlueprintPopupDialog = obj.GetComponent<global::Game.UIControllers.Common.BlueprintPopupDialog.Handheld.HandheldBlueprintPopupDialog>();
			if (mBlueprintPopupDialog != null)
			{
				mBlueprintPopupDialog.OnDialogClosed += HandleOnPopupDialogClosed;

				// A full path "objects.X" becomes "BLU_X", which FindBlueprintController compares
				// with TypeId.
				var controller = FindBlueprintController(mCurrentSelectedItem.mContextPath.FullContextPath.Replace("objects.", "BLU_"));

				mBlueprintPopupDialog.Init(controller);
			}
		}

		/// <summary>
		/// Both popups share this handler, so it unhooks whichever of them is currently set.
		/// </summary>
		private void HandleOnPopupDialogClosed()
		{
			if (mResearchPopupDialog != null)
			{
				mResearchPopupDialog.OnDialogClosed -= HandleOnPopupDialogClosed;
				mResearchPopupDialog = null;
			}

			if(mBlueprintPopupDialog != null)
			{
				mBlueprintPopupDialog.OnDialogClosed -= HandleOnPopupDialogClosed;
				mBlueprintPopupDialog = null;
			}
		}

		/// <summary>
		/// Linear scan that returns the first controller whose TypeId matches exactly, or null; it
		/// needs a non-null BaseControl.
		/// </summary>
		private BlueprintController FindBlueprintController(string id)
		{
			foreach (var bp in RootView.Inst.BaseControl.FindAllObjectsOf<BlueprintController>())
			{
				if (bp.TypeId == id)
				{
					return bp;
				}
			}
			return null;
		}

		private bool IsBlueprint(string contextPath)
		{
			// Matches "BLU" anywhere in the path, not only as a prefix.
			return contextPath.Contains("BLU");
		}

		private void HighlightNextValidSlot(bool forceFindEmpty)
		{
			if (mSlotGroupManager == null || mSlotGroupManager.SlotGroup == null)
				return;
		}

		private void RemoveItemInSlot()
		{
			if (mCurrentSelectedItemSlot != null)
			{
				// With no slot selected this does nothing.
				mCurrentSelectedItemSlot.RemoveItemFromSlot();
			}
		}
		#endregion

		#region UI Click Events
		public void OnAddRemoveButtonPressed()
		{
			// The "normal" state does not open the selector; any other state opens it in
			// equip-on-select mode.
			if (mAddRemoveButton != null && mAddRemoveButton.CurrentState != "normal")
			{
				SpawnItemSelector(true);
			}
		}
		#endregion

		private void UpdateAddButton()
		{
			// When an item is selected, a slot must be selected too, because its Type picks the
			// button state; tab groups outside the listed cases leave the state unchanged.
			if (mCurrentSelectedItem != null)
			{
				TBar.Components.TBarHelper.CATEGORY_FILTERS tabGroup = TBar.Components.TBarHelper.TabGroupFromSlotType(CurrentSelectedItemSlot.Type);

				switch (tabGroup)
				{
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Weapons:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Base_Weapon:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Ship_Weapon:
						{
							mAddRemoveButton.SetState("Weapons");
							break;
						}
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Armor:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Ship_Armor:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Base_Armor:
						{
							mAddRemoveButton.SetState("Armor");
							break;
						}
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Shields:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Ship_Shield:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Base_Shield:
						{
							mAddRemoveButton.SetState("Shields");
							break;
						}
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Special:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Ship_Special:
					case TBar.Components.TBarHelper.CATEGORY_FILTERS.Base_Special:
						{
							mAddRemoveButton.SetState("Specials");
							break;
						}
				}
			}
			else
			{
				mAddRemoveButton.SetState("normal");
			}
		}

		/// <summary>
		/// The selector lists the selected slot's items, so with no slot selected it is not opened.
		/// </summary>
		public void OnInventoryButtonPressed()
		{
			if (CurrentSelectedItemSlot != null)
			{
				SpawnItemSelector(false);
			}
		}

	}
}
