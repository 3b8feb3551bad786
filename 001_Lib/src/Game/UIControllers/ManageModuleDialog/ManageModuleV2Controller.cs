using Game.Controllers.Base;
using Game.UIControllers.ManageModuleDialog.Components.Handheld;
using UnityEngine;

namespace Game.UIControllers.ManageModuleDialog
{
	/// <summary>
	/// The module screen, where a module being refitted (its EditModuleController) gets its
	/// components: the items by category and the module's slots.
	/// </summary>
	public class ManageModuleV2Controller : DialogController
	{
		private const string SLOT_GROUP_PREFAB = "UIAssets/Prefabs/ManageModule/ModuleSlotGroup.prefab";

		[SerializeField]
		private HandheldManageModuleDetails mDetails;

		public void Init(EditModuleController controller)
		{
			mDetails.Init(controller);
			mDetails.LoadSlotGroup(SLOT_GROUP_PREFAB, controller);
		}
	}
}
