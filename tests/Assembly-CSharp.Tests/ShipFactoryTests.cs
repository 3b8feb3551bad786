/*
 * Exercises the equipment screens against a small catalogue and base loaded by the constructor.
 * Hull h1, a frigate, has five slots with laser001 in w1; hull h2, a cruiser, has a single weapon
 * slot; blueprints hold 0 and 2 pieces; and module em1 has one base weapon slot. Tests open a
 * screen, wait for a named object to appear, click by position, then read the command the client
 * sends and the slot contents. OpenShipFactory also acts as the server by sending the edit
 * instance e1, which is why equip commands name e1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Game.Src.Game.UIControllers;
using Game.Controllers.Base;
using Game.Entity;
using Game.Entity.Base;
using Game.UIControllers.ManageModuleDialog;
using Game.UIControllers.ManageModuleDialog.Components.Handheld;
using Game.UIControllers.ShipFactoryDialog.Components.Handheld;
using Game.UIControllers.TBar.Components;
using Lib.Core.Process;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The equipment screens as the client opens them, on game data from a loopback gateway: the
	/// ship factory (GameEventManager), the module screen (UIManager), the research screen
	/// (BaseView); slots and items are clicked at their places, as the player does.
	/// </summary>
	public class ShipFactoryTests : IDisposable
	{
		/// <summary>
		/// laser001 and laser002 are both ship weapons, but laser002 is limited to the heavy
		/// category while the frigate is light. laser003 and laser004 have the types BLUa and BLUb,
		/// which match the typeIds of blueprints bpa (0 pieces) and bpb (2 pieces).
		/// </summary>
		const string ObjectsJson = "ctx,objects,{"
			+ "\"shipyard\":{\"tag\":\"ShipFactory\"},\"lab\":{\"equipCategory\":\"lab\"},"
			+ "\"frigate\":{\"type\":\"Frigate\",\"objectorder\":7,\"equipCategory\":\"light\"},"
			+ "\"cruiser\":{\"type\":\"Cruiser\",\"objectorder\":3,\"equipCategory\":\"heavy\"},"
			+ "\"laser001\":{\"equipType\":\"ship\",\"slotType\":\"Weapon\",\"cb\":1},"
			+ "\"laser002\":{\"equipType\":\"ship\",\"slotType\":\"Weapon\",\"cb\":1,\"equipCategoryRestriction\":\"heavy\"},"
			+ "\"laser003\":{\"equipType\":\"ship\",\"slotType\":\"Weapon\",\"type\":\"BLUa\"},"
			+ "\"laser004\":{\"equipType\":\"ship\",\"slotType\":\"Weapon\",\"type\":\"BLUb\"},"
			+ "\"mgun001\":{\"equipType\":\"module\",\"slotType\":\"Base_Weapon\",\"cb\":1}}";
		/// <summary>
		/// Shared by hull h1 and its edit instance e1, so both have the same layout: w1 starts with
		/// laser001 and w2 is empty.
		/// </summary>
		const string Slots = "\"slots\":{\"w1\":{\"type\":\"Weapon\",\"item\":\"laser001\"},\"w2\":{\"type\":\"Weapon\"},"
			+ "\"a1\":{\"type\":\"Armor\"},\"c1\":{\"type\":\"Cargo\"},\"s1\":{\"type\":\"Shield\"}}";
		/// <summary>
		/// sf1 is the shipyard module named in every EditNewHull command, and em1 is the module
		/// edited by the module screen test.
		/// </summary>
		const string BaseJson = "ctx,instances,{\"base\":{\"class\":\"BaseController\","
			+ "\"sf1\":{\"class\":\"ModuleController\",\"type\":\">!/objects.shipyard\"},"
			+ "\"h1\":{\"class\":\"BaseShipController\",\"type\":\">!/objects.frigate\"," + Slots + "},"
			+ "\"h2\":{\"class\":\"BaseShipController\",\"type\":\">!/objects.cruiser\",\"slots\":{\"w1\":{\"type\":\"Weapon\"}}},"
			+ "\"bpa\":{\"class\":\"BlueprintController\",\"typeId\":\"BLU_BLUa\",\"pieces\":0},"
			+ "\"bpb\":{\"class\":\"BlueprintController\",\"typeId\":\"BLU_BLUb\",\"pieces\":2},"
			+ "\"em1\":{\"class\":\"EditModuleController\",\"type\":\">!/objects.lab\",\"slots\":{\"b1\":{\"type\":\"Base_Weapon\"}}}}}";

		readonly TestClient mClient = new TestClient();

		public ShipFactoryTests()
		{
			mClient.ServerSends(ObjectsJson);
			mClient.ServerSends(BaseJson);
		}

		public void Dispose()
		{
			// First, while the base's data is there for the screens' OnDestroy.
			PlayerLoop.Reset();
			mClient.Dispose();
			// The catalogue is cleared last, after the client is disposed.
			Context.Root.ClearData("objects");
		}

		static BaseController Base
		{
			get { return RootView.Inst.BaseControl; }
		}

		static Transform Find(string name)
		{
			return TestClient.FindInUI(name);
		}

		static Transform Find(Transform parent, string name)
		{
			return TestClient.Find(parent, name);
		}

		/// <summary>
		/// Presses at the object's place, as the player does, and lets the client run.
		/// </summary>
		void Click(Transform target)
		{
			// The press callback does nothing; the three frames after it let the client react
			// before the test reads any state.
			UICamera.FakePress(target.position, () => { });
			mClient.Frames(3);
		}

		/// <summary>
		/// Waits for the dialog with the tag, and for its lists to be laid out.
		/// </summary>
		GameObject Opened(string tag)
		{
			GameObject dialog = mClient.Opened(tag);
			mClient.Frames(3);
			return dialog;
		}

		/// <summary>
		/// The ship factory for hull h1, with the hull's edit instance e1 made by the server.
		/// </summary>
		void OpenShipFactory()
		{
			GameEventManager.Inst.SpawnShipFactoryForEditController(Base.FindObj<BaseShipController>("h1"), false);
			// Hull rows are named after the hull's type with a numeric prefix that matches
			// objectorder, 07000 for the frigate's 7, so this row's appearance shows the list is
			// built.
			mClient.PumpUntil(() => Find("07000_Frigate") != null);
			mClient.Frames(3);
			// Opening the factory asks for a new edit of h1 through sf1; the reply that makes e1
			// is sent straight after.
			Assert.Equal("EditNewHull,sf1,h1", mClient.ReadCommand());
			mClient.ServerSends("ctx,instances.base,{\"e1\":{\"class\":\"EditHullController\",\"type\":\">!/objects.frigate\"," + Slots + "}}");
		}

		static List<string> ChildNamesInOrder(Transform grid)
		{
			List<Transform> children = new List<Transform>();
			for (int i = 0; i < grid.childCount; ++i)
			{
				children.Add(grid.GetChild(i));
			}
			// Sorted by x position, so the result is the order the player sees rather than child
			// order; the "(Clone)" suffix that Unity adds to instantiated objects is removed.
			return children.OrderBy(c => c.localPosition.x).Select(c => c.name.Replace("(Clone)", string.Empty)).ToList();
		}

		static List<string> ItemsOf(GameObject dialog)
		{
			// Only items sitting directly under an object named Grid are counted, so items
			// elsewhere in the dialog are left out.
			return dialog.GetComponentsInChildren<Item>(false).Where(it => it.transform.parent.name == "Grid").Select(it => it.name).ToList();
		}

		[Fact]
		public void AnItemClickedInTheSelectorIsEquippedInTheSelectedShipSlot()
		{
			OpenShipFactory();
			// No slot is selected yet: the inventory opens nothing and the best item is placed nowhere.
			Click(Find("Inventory"));
			HandheldShipFactoryDetails details = Find("Details").GetComponent<HandheldShipFactoryDetails>();
			details.EquipHighestLevelItem("laser");
			mClient.Frames(3);
			Assert.Null(UIManager.Inst.GetDialogPackageWithTag("ItemSelector"));
			Assert.False(details.enabled);

			// Selecting the empty slot w2 opens the item selector; clicking laser001 there sends
			// EquipToHull for e1 and w2, places the item in the slot and closes the selector.
			Click(Find("w2"));
			Click(Find(Opened("ItemSelector").transform, "laser001"));

			Assert.Equal("EquipToHull,e1,w2,laser001", mClient.ReadCommand());
			Assert.Equal("laser001", Find("w2").GetComponent<ItemSlot>().Occupied.name);
			Assert.Null(UIManager.Inst.GetDialogPackageWithTag("ItemSelector"));
		}

		[Fact]
		public void AnItemClickedInTheSelectorIsEquippedInTheSelectedModuleSlot()
		{
			// The module screen is queued directly on queue 50 with sub-priority 10 and
			// initialised with em1.
			UIManager.Inst.QueueDialog("ManageModule", "UIAssets/Prefabs/Platforms/HandheldDevice/ManageModule/Handheld-ManageModuleDialog.prefab",
				Call<GameObject>.Make(dialog => dialog.GetComponent<ManageModuleV2Controller>().Init(Base.FindObj<EditModuleController>("em1"))), 50, 10);
			mClient.PumpUntil(() => Find("b1") != null);
			mClient.Frames(3);
			// No slot is selected yet: the best item is placed nowhere.
			HandheldManageModuleDetails details = Find("Details").GetComponent<HandheldManageModuleDetails>();
			details.EquipHighestLevelItem("mgun");
			mClient.Frames(3);
			Assert.False(details.enabled);
			Click(Find("b1"));
			Click(Find(Opened("ItemSelector").transform, "mgun001"));

			Assert.Equal("mgun001", Find("b1").GetComponent<ItemSlot>().Occupied.name);
		}

		[Fact]
		public void TheHullSelectorListsHullsInNameOrderAndEditsTheOneChosen()
		{
			GameEventManager.Inst.SpawnShipFactoryHullSelector();
			mClient.PumpUntil(() => Find("07000_Frigate") != null);
			mClient.Frames(3);

			// The cruiser's row, with prefix 03000, comes first and is edited at once; clicking
			// the frigate then asks for an edit of h1.
			Assert.Equal(new[] { "03000_Cruiser", "07000_Frigate" }, ChildNamesInOrder(Find("Groups")));
			Assert.Equal("EditNewHull,sf1,h2", mClient.ReadCommand());
			Click(Find("07000_Frigate"));
			Assert.Equal("EditNewHull,sf1,h1", mClient.ReadCommand());
		}

		[Fact]
		public void ADroppedItemIsEquippedAndRolledBackWhenTheServerDeniesIt()
		{
			OpenShipFactory();
			Click(Find("w2"));
			Click(Find(Opened("ItemSelector").transform, "laser001"));
			Assert.Equal("EquipToHull,e1,w2,laser001", mClient.ReadCommand());

			// After the server's eqd event on e1, the client sends EquipToHull with
			// EmptyHullComponent for w2, and one frame later the slot holds no item object at all.
			mClient.ServerSends("evt,e1,eqd");
			Assert.Equal("EquipToHull,e1,w2,EmptyHullComponent", mClient.ReadCommand());
			mClient.Frames(1);
			Assert.Null(Find("w2").GetComponent<ItemSlot>().Occupied);
			Assert.Empty(Find("w2").gameObject.GetComponentsInChildren<Item>(true));
		}

		[Fact]
		public void EquipTabsSortWeaponsArmorShieldSpecialCargo()
		{
			OpenShipFactory();

			// h1's slots include no Special type, and no Special tab is expected among its equip
			// tabs.
			Assert.Equal(new[] { "100_Ship_Weapon", "200_Ship_Armor", "300_Ship_Shield", "500_Ship_Cargo" }, ChildNamesInOrder(Find(Find("Tabs"), "Grid")));
		}

		[Fact]
		public void ResearchTabsSortHullArmorCargoShieldSpecialWeaponsWithBaseAfterEach()
		{
			((BaseView)RootView.Inst.CurrentView).SpawnResearchDialog("lab1");
			GameObject dialog = Opened("Research");

			Assert.Equal(new[] { "100_Ship_Hull", "200_Ship_Armor", "250_Base_Armor", "300_Ship_Cargo", "400_Ship_Shield", "450_Base_Shield",
				"500_Ship_Special", "550_Base_Special", "600_Ship_Weapon", "650_Base_Weapon" }, ChildNamesInOrder(Find(dialog.transform, "Grid")));
		}

		[Theory]
		[InlineData("laser001", "laser002")] // laser002 is restricted to another hull category
		[InlineData("laser004", "laser003")] // laser003's blueprint has no pieces
		public void TheDetailsListOnlyItemsTheHullMayTake(string listed, string notListed)
		{
			OpenShipFactory();
			// Clicking the laser already in w1 fills the details list with the items that slot may
			// take.
			Click(Find(Find("w1"), "laser001"));

			List<string> items = ItemsOf(Find("Details").gameObject);
			Assert.Contains(listed, items);
			Assert.DoesNotContain(notListed, items);
		}
	}
}
