/*
 * Declares a table row type with no members of its own, so all behaviour comes from
 * DynamicTaldevexTableContextOnlyItem.
 */
using Lib.Core.TaskScheduler;
using Lib.Core;
using Lib.Engine.Components;
using Lib.Engine.Components.GUI;
using Lib.Engine.GameData;
using Lib.Engine.Entity.UI.UIManagement;
using Game.UIControllers.Blueprints;
using Game.UIControllers.Common;
using Game.Entity;
using UnityEngine;


namespace Game.UIControllers.MysteryBox {
	public class BoxRewardTableItem : DynamicTaldevexTableContextOnlyItem {
	}
}
