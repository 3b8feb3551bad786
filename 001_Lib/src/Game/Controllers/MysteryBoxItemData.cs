namespace Game.Controllers
{
	/// <summary>
	/// An item that may come out of a mystery box: the path of its object (e.g. "objects.coins"),
	/// its kind ("Coins", ...) and the most of it one box gives.
	/// </summary>
	public class MysteryBoxItemData
	{
		private readonly string mContextPath;
		private readonly string mItemType;
		private readonly int mMax;

		public MysteryBoxItemData(string contextPath, string itemType, int max)
		{
			mContextPath = contextPath;
			mItemType = itemType;
			mMax = max;
		}

		public string ContextPath
		{
			get { return mContextPath; }
		}

		public string ItemType
		{
			get { return mItemType; }
		}

		public int Max
		{
			get { return mMax; }
		}
	}
}
