using System.Collections.Generic;
using Lib.Core.Process;

namespace Game.Controllers.Base
{
	/// <summary>
	/// The controller of the player's base, reached through RootView.Inst.BaseControl: the game
	/// data at /instances.base. Its objects are the base's modules, ships, missions, stores and
	/// the like, each a node under it.
	/// </summary>
	public class BaseController : GameController
	{
		private readonly HashSet<string> mKnownObjects = new HashSet<string>();

		public PlayerInfo PlayerInfo { get; set; }

		/// <summary>
		/// Raised when the server's data brings an object the base did not have.
		/// </summary>
		public event Delegate<BaseObjectController> OnNewBaseObject;

		/// <summary>
		/// Server time in ms up to which the player has read the feed ("lastFeedReadTime"; 0 when
		/// absent): events no newer are read.
		/// </summary>
		public long LastFeedReadTime
		{
			get { return CurrentContext.GetValueOrElse("lastFeedReadTime", 0L); }
		}

		/// <summary>
		/// The features switched on for the base; null when the data has none.
		/// </summary>
		public GameFeatureController GameFeatures
		{
			get { return FindFirstObj<GameFeatureController>(); }
		}

		public ScriptTriggerSystem ScriptTriggerSystem { get; } = new ScriptTriggerSystem();

		/// <summary>
		/// The module being built ("build") or refitted ("edit"): the one whose "building" holds
		/// that kind; null when none is.
		/// </summary>
		public ModuleController GetCurrentBuildingModule(string kind)
		{
			foreach (ModuleController module in FindAllObjectsOf<ModuleController>())
			{
				if (module.CurrentContext.GetValueOrElse("building", string.Empty) == kind)
				{
					return module;
				}
			}
			return null;
		}

		/// <summary>
		/// The first object of the base whose type has this tag ("type.tag", e.g. "ShipFactory").
		/// </summary>
		public BaseObjectController GetMainBaseObject(string tag)
		{
			foreach (BaseObjectController obj in FindAllObjectsOf<BaseObjectController>())
			{
				if (obj.CurrentContext.GetValueOrElse("type.tag", string.Empty) == tag)
				{
					return obj;
				}
			}
			return null;
		}

		protected override void OnCreated()
		{
			foreach (BaseObjectController obj in FindAllObjectsOf<BaseObjectController>())
			{
				mKnownObjects.Add(obj.Id);
			}
		}

		protected override void OnDataMerged()
		{
			foreach (BaseObjectController obj in FindAllObjectsOf<BaseObjectController>())
			{
				if (mKnownObjects.Add(obj.Id) && OnNewBaseObject != null)
				{
					OnNewBaseObject(obj);
				}
			}
		}
	}
}
