using Lib.Engine.Entity.UI.UIManagement;

namespace Game.UIControllers.Blueprints
{
	/// <summary>
	/// The blueprints dialog (tag "Blueprints").
	/// </summary>
	public class DynamicBlueprintsDialog : DialogController
	{
		/// <summary>
		/// Opens the blueprints dialog.
		/// </summary>
		public class BlueprintsInitData : DialogInitProperties
		{
			public override string PrefabPath
			{
				get { return "UIAssets/Prefabs/Platforms/HandheldDevice/Blueprints/Handheld-BlueprintsDialog.prefab"; }
			}

			/// <summary>
			/// Over the store menu that opens it, as the menu's own pages open.
			/// </summary>
			public override int SubPriority
			{
				get { return 0; }
			}
		}
	}
}
