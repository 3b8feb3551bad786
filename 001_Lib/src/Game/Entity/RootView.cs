using Game.Comms.Base;
using Game.Comms.Framework;
using Game.Controllers.Base;
using Game.Descriptor;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;

namespace Game.Entity
{
	/// <summary>
	/// The root of the client's views, reached through RootView.Inst: the screens get the comms,
	/// controllers and view switches through it.
	/// </summary>
	public class RootView : Singleton<RootView>
	{
		/// <summary>
		/// The game server's commands and lines over the gateway; set by the bootstrap on start.
		/// </summary>
		public BaseGatewayConnection BaseComms { get; set; }
		/// <summary>
		/// The framework API calls over the gateway; set by the bootstrap on start.
		/// </summary>
		public FrameworkGatewayConnection FrameworkComms { get; set; }
		/// <summary>
		/// Whether the game's own objects under the dialogs are shown; the UI manager clears it while
		/// a full-screen dialog is open.
		/// </summary>
		public bool ShowGameObjects { get; set; } = true;
		/// <summary>
		/// The controller of the player's base.
		/// </summary>
		public BaseController BaseControl { get; set; }

		/// <summary>
		/// Seconds a battle result toast shows.
		/// </summary>
		private const float BATTLE_TOAST_SECONDS = 5.0f;

		/// <summary>
		/// Shows a battle's result as a toast, tagged with the battle's id. The result's own toast
		/// comes with the combat screens; until then the default toast stands for it.
		/// </summary>
		public void LoadBattleToast(BattleResultDescr result, string battleId)
		{
			Singleton<UIManager>.Inst.QueueToast("BattleResult_" + battleId, UIManager.DefaultToastLocation, BATTLE_TOAST_SECONDS);
		}
	}
}
