using System.Collections.Generic;
using Game.Entity;
using Lib.Core.Process;
using Lib.Engine.GameData;

namespace Game.Controllers.Base
{
	/// <summary>
	/// The controller of the player's base, reached through RootView.Inst.BaseControl: the game
	/// data at /instances.base. Its objects are the base's modules, ships, missions, stores and
	/// the like, each a node under it.
	/// </summary>
	public class BaseController : GameController
	{
		/// <summary>
		/// Where the server puts its answers to RequestMysteryBoxInfo: a node per box id.
		/// </summary>
		private const string MYSTERY_BOX_INFO = "mysteryBoxInfo";
		/// <summary>
		/// Where the server puts its answer to opening boxes: "success", "fail" and "items".
		/// </summary>
		private const string MYSTERY_BOXES_OPENED = "mysteryBoxesOpened";

		private readonly HashSet<string> mKnownObjects = new HashSet<string>();

		public PlayerInfo PlayerInfo { get; set; }

		/// <summary>
		/// Raised when the server's data brings an object the base did not have.
		/// </summary>
		public event Delegate<BaseObjectController> OnNewBaseObject;

		/// <summary>
		/// Raised with the contents of a mystery box when the server's answer to
		/// RequestMysteryBoxInfo (for this box or another) arrives.
		/// </summary>
		public event Delegate<MysteryBoxData> OnMysteryBoxInfo;

		/// <summary>
		/// Raised when the server's answer to opening boxes arrives: the boxes opened, the boxes
		/// that failed, and the items received as "id:quantity" pairs split by ';'.
		/// </summary>
		public event Delegate<int, int, string> OnAllMysteryBoxesOpened;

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
		/// The base's item market; null when the data has none.
		/// </summary>
		public ItemMarketController ItemMarket
		{
			get { return FindFirstObj<ItemMarketController>(); }
		}

		/// <summary>
		/// Asks the server for the contents of the mystery box with this id; OnMysteryBoxInfo
		/// brings them.
		/// </summary>
		public void RequestMysteryBoxInfo(string mysteryBoxId)
		{
			if (RootView.Inst.BaseComms != null)
			{
				RootView.Inst.BaseComms.RequestMysteryBoxInfo(mysteryBoxId);
			}
		}

		/// <summary>
		/// The module being built ("build") or refitted ("edit"): the one whose "building" holds
		/// that kind; null when none is.
		/// </summary>
		public ModuleController GetCurrentBuildingModule(string kind)
		{
			return FindFirstObj<ModuleController>(module => module.CurrentContext.GetValueOrElse("building", string.Empty) == kind);
		}

		/// <summary>
		/// The base's blueprint of this type (its "typeId", e.g. "BLU_laser001"); null when the
		/// base has none.
		/// </summary>
		public BlueprintController GetBlueprint(string typeId)
		{
			return FindFirstObj<BlueprintController>(blueprint => blueprint.TypeId == typeId);
		}

		/// <summary>
		/// The first object of the base whose type has this tag ("type.tag", e.g. "ShipFactory").
		/// </summary>
		public BaseObjectController GetMainBaseObject(string tag)
		{
			return FindFirstObj<BaseObjectController>(obj => obj.CurrentContext.GetValueOrElse("type.tag", string.Empty) == tag);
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
			RaiseMysteryBoxAnswers();
		}

		/// <summary>
		/// The server's answers about mystery boxes are taken out of the data as they are raised,
		/// so that each raises its event once.
		/// </summary>
		private void RaiseMysteryBoxAnswers()
		{
			Context boxInfo = CurrentContext.Exists(MYSTERY_BOX_INFO) as Context;
			if (boxInfo != null)
			{
				CurrentContext.ClearData(MYSTERY_BOX_INFO);
				foreach (string boxId in boxInfo.Keys)
				{
					Context contents = boxInfo.Exists(boxId) as Context;
					if (contents != null && OnMysteryBoxInfo != null)
					{
						OnMysteryBoxInfo(new MysteryBoxData(boxId, contents));
					}
				}
			}

			Context opened = CurrentContext.Exists(MYSTERY_BOXES_OPENED) as Context;
			if (opened != null)
			{
				CurrentContext.ClearData(MYSTERY_BOXES_OPENED);
				if (OnAllMysteryBoxesOpened != null)
				{
					OnAllMysteryBoxesOpened(opened.GetValueOrElse("success", 0), opened.GetValueOrElse("fail", 0), opened.GetValueOrElse("items", string.Empty));
				}
			}
		}
	}
}
