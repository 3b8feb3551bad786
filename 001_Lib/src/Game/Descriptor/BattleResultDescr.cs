using System.Text;
using Lib.Engine.Utils;

namespace Game.Descriptor
{
	/// <summary>
	/// The result of a battle: its id and its players.
	/// </summary>
	public class BattleResultDescr
	{
		/// <summary>
		/// One player of the battle.
		/// </summary>
		public class Player
		{
			public int id;
			public string playerName;
		}

		public string BattleID;
		public Player[] players;

		/// <summary>
		/// Reads a result from its JSON text. parentUrl is where child descriptors would load from;
		/// a battle result has none.
		/// </summary>
		public static BattleResultDescr LoadFromBytes(byte[] bytes, string parentUrl)
		{
			return JSONUtils.DeserialiseStr<BattleResultDescr>(Encoding.UTF8.GetString(bytes));
		}
	}
}
