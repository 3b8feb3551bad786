using Game.UIControllers.TBar.Components;
using Lib.Engine.Components;
using Lib.Engine.GameData;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// An item whose kind comes from its node in the game data (an "/objects" type): the slots
	/// it fits ("slotType"), whether it is made from a blueprint ("type" holding "BLU") and
	/// whether it still has to be researched.
	/// </summary>
	public class ItemSlotTypeByContext : Item
	{
		public enum ResearchState
		{
			/// <summary>
			/// Nothing to research: the item can be built, or has no research.
			/// </summary>
			NotResearchable,
			/// <summary>
			/// Its research ("/objects.RES_&lt;id&gt;") is still to be done: the item cannot be built
			/// yet ("cb" is not 1).
			/// </summary>
			Researchable,
		}

		private const string RESEARCH_PREFIX = "/objects.RES_";

		/// <summary>
		/// The id the server knows the item by: its controller's, or the last key of its path
		/// ("laser001" for "objects.laser001").
		/// </summary>
		public string Id
		{
			get { return Controller != null ? Controller.Id : TypeId; }
		}

		public bool IsBlueprint
		{
			get { return Data.GetValueOrElse("type", string.Empty).Contains("BLU"); }
		}

		public ResearchState ItemResearchState
		{
			get
			{
				if (Data.GetValueOrElse("cb", 0) != 1 && Context.Root.Exists(RESEARCH_PREFIX + TypeId) is Context)
				{
					return ResearchState.Researchable;
				}
				return ResearchState.NotResearchable;
			}
		}

		/// <summary>
		/// A slot takes the item when its type is the item's "slotType".
		/// </summary>
		public override bool SlotCheck(ItemSlot slot)
		{
			return slot != null && slot.Type != TBarHelper.SLOT_TYPES.None
				&& slot.Type == TBarHelper.SlotTypeFromString(Data.GetValueOrElse("slotType", string.Empty));
		}

		private string TypeId
		{
			get
			{
				string path = mContextPath.FullContextPath;
				return path.Substring(path.LastIndexOf('.') + 1);
			}
		}

		private Context Data
		{
			get { return ContextPathComponent.ContextOf(mContextPath.gameObject); }
		}
	}
}
