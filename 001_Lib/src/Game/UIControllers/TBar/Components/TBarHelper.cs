namespace Game.UIControllers.TBar.Components
{
	/// <summary>
	/// The slot types of ships and modules, the category filters of the item tabs, and how the
	/// one maps to the other.
	/// </summary>
	public static class TBarHelper
	{
		/// <summary>
		/// The kind of item a slot takes: a ship's slots take the plain kinds, a module's the Base_
		/// kinds. The game data names them by these names ("slotType", a slot's "type").
		/// </summary>
		public enum SLOT_TYPES
		{
			None,
			Weapon,
			Armor,
			Shield,
			Special,
			Cargo,
			Base_Weapon,
			Base_Armor,
			Base_Shield,
			Base_Special,
		}

		/// <summary>
		/// The tabs that filter the item lists by kind.
		/// </summary>
		public enum CATEGORY_FILTERS
		{
			Weapons,
			Armor,
			Shields,
			Special,
			Ship_Hull,
			Ship_Weapon,
			Ship_Armor,
			Ship_Shield,
			Ship_Special,
			Ship_Cargo,
			Base_Weapon,
			Base_Armor,
			Base_Shield,
			Base_Special,
		}

		/// <summary>
		/// The tab of a slot's items: Weapon gives Ship_Weapon, Base_Weapon gives Base_Weapon;
		/// Special and None give Ship_Special.
		/// </summary>
		public static CATEGORY_FILTERS TabGroupFromSlotType(SLOT_TYPES slotType)
		{
			switch (slotType)
			{
			case SLOT_TYPES.Weapon:
				return CATEGORY_FILTERS.Ship_Weapon;
			case SLOT_TYPES.Armor:
				return CATEGORY_FILTERS.Ship_Armor;
			case SLOT_TYPES.Shield:
				return CATEGORY_FILTERS.Ship_Shield;
			case SLOT_TYPES.Cargo:
				return CATEGORY_FILTERS.Ship_Cargo;
			case SLOT_TYPES.Base_Weapon:
				return CATEGORY_FILTERS.Base_Weapon;
			case SLOT_TYPES.Base_Armor:
				return CATEGORY_FILTERS.Base_Armor;
			case SLOT_TYPES.Base_Shield:
				return CATEGORY_FILTERS.Base_Shield;
			case SLOT_TYPES.Base_Special:
				return CATEGORY_FILTERS.Base_Special;
			case SLOT_TYPES.Special:
			default:
				return CATEGORY_FILTERS.Ship_Special;
			}
		}

		/// <summary>
		/// A slot type by its name in the game data; None for a name it does not know.
		/// </summary>
		public static SLOT_TYPES SlotTypeFromString(string name)
		{
			SLOT_TYPES slotType;
			return System.Enum.TryParse(name, out slotType) ? slotType : SLOT_TYPES.None;
		}

		/// <summary>
		/// The category of an item type: its id less the three digits of its level ("laser001"
		/// gives "laser").
		/// </summary>
		public static string CategoryOf(string typeId)
		{
			return typeId.Length < 3 ? typeId : typeId.Substring(0, typeId.Length - 3);
		}
	}
}
