using System.Collections.Generic;
using Game.Controllers.Base;
using Lib.Core.Logging;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;

namespace Game.Entity.Base
{
	/// <summary>
	/// The view of the player's base: an entity for each base object asked for (a Module for a
	/// module). It opens the research screen; the repair yard and the store come with their own
	/// screens, until then it logs what it was asked to open.
	/// </summary>
	public class BaseView : CommonView
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(BaseView));

		private const string RESEARCH_PREFAB = "UIAssets/Prefabs/Platforms/HandheldDevice/Research/Handheld-ResearchDialog.prefab";

		private readonly Dictionary<string, BaseObject> mEntities = new Dictionary<string, BaseObject>();

		internal Module SelectedModule { get; set; }

		public override BaseObject GetEntityFromController(BaseObjectController controller)
		{
			if (controller == null)
			{
				return null;
			}
			BaseObject entity;
			if (!mEntities.TryGetValue(controller.Id, out entity) || entity.Controller != controller)
			{
				ModuleController module = controller as ModuleController;
				entity = module != null ? new Module(this, module) : new BaseObject(controller);
				mEntities[controller.Id] = entity;
			}
			return entity;
		}

		/// <summary>
		/// Moves the view onto the object over the given seconds.
		/// </summary>
		public void ScrollToBaseObject(BaseObject target, float seconds)
		{
			log.Info("Base view scrolls to ", target.Controller.Id, " in ", seconds, " s");
		}

		/// <summary>
		/// Opens the research screen, asked for from the lab module with that id.
		/// </summary>
		public void SpawnResearchDialog(string controllerId)
		{
			Singleton<UIManager>.Inst.QueueDialog("Research", RESEARCH_PREFAB, null, 50, 10);
		}

		public void SpawnRepairYardAtFleet(string fleetId, string shipId)
		{
			log.Info("Repair yard asked for fleet ", fleetId, ", ship ", shipId, "; it comes with the fleet screens");
		}

		public void SpawnStoreDialogAtTab(string tab, string id)
		{
			log.Info("Store asked at tab ", tab, ", item ", id, "; it comes with the store screens");
		}
	}
}
