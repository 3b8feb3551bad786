using Game.Controllers.Base;
using Lib.Core.Logging;
using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.Common.BlueprintPopupDialog.Handheld
{
	/// <summary>
	/// The popup of a blueprint the player collects pieces of: its labels show the blueprint's
	/// node (its pieces, its type's name).
	/// </summary>
	public class HandheldBlueprintPopupDialog : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(HandheldBlueprintPopupDialog));

		[SerializeField]
		private ContextPathComponent mContextPath;

		/// <summary>
		/// Shows the blueprint; with none (the base has no such blueprint) the popup closes.
		/// </summary>
		public void Init(BlueprintController controller)
		{
			if (controller == null)
			{
				log.Warn("No blueprint to show");
				Close();
				return;
			}
			mContextPath.Path = controller.FullContextStr;
		}
	}
}
