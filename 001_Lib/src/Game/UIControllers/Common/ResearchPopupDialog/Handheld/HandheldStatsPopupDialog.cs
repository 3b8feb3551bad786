using Game.UIControllers.ManageModuleDialog;
using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.Common.ResearchPopupDialog.Handheld
{
	/// <summary>
	/// The stats popup and the research popup of an item: its labels show the node the popup is
	/// opened on (a research, "objects.RES_laser001") and, in its content part, the node at the
	/// content path under it (the item researched, "researchItem").
	/// </summary>
	public class HandheldStatsPopupDialog : DialogController
	{
		[SerializeField]
		private ContextPathComponent mContextPath;

		/// <summary>
		/// Below mContextPath.
		/// </summary>
		[SerializeField]
		private ContextPathComponent mContentPath;

		/// <summary>
		/// The key, under the popup's node, of the node its content shows.
		/// </summary>
		public void SetContentPath(string contentPath)
		{
			mContentPath.Path = contentPath;
		}

		/// <summary>
		/// Shows the node at the path from the root. manageModule is the module screen the popup
		/// is opened over; null over the other screens.
		/// </summary>
		public void Init(string path, ManageModuleV2Controller manageModule)
		{
			mContextPath.Path = "/" + path;
		}
	}
}
