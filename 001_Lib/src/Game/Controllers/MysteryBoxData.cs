using System.Collections.Generic;
using Lib.Engine.GameData;

namespace Game.Controllers
{
	/// <summary>
	/// The contents of a mystery box as the server describes them (see
	/// BaseController.RequestMysteryBoxInfo): a node with an optional "title" and a "contents"
	/// list, in which a text is a heading and a node an item that may come out of the box
	/// (MysteryBoxItemData), e.g.
	/// {"title":"Gold box","contents":["Always",{"path":"objects.coins","itemType":"Coins","max":500}]}.
	/// Texts are templates, processed against the node.
	/// </summary>
	public class MysteryBoxData
	{
		private readonly string mName;
		private readonly string mTitle;
		private readonly List<object> mContents = new List<object>();

		public MysteryBoxData(string name, Context info)
		{
			mName = name;
			mTitle = info.Process(info.GetValueOrElse("title", string.Empty));
			Context contents = info.Exists("contents") as Context;
			if (contents != null)
			{
				foreach (string key in contents.Keys)
				{
					Context item = contents.Exists(key) as Context;
					if (item != null)
					{
						mContents.Add(new MysteryBoxItemData(item.GetValueOrElse("path", string.Empty), item.GetValueOrElse("itemType", string.Empty), item.GetValueOrElse("max", 0)));
					}
					else
					{
						mContents.Add(info.Process(contents.GetValueOrElse(key, string.Empty)));
					}
				}
			}
		}

		/// <summary>
		/// The box's id.
		/// </summary>
		public string Name
		{
			get { return mName; }
		}

		/// <summary>
		/// The title over the contents; empty for none.
		/// </summary>
		public string Title
		{
			get { return mTitle; }
		}

		/// <summary>
		/// The headings (strings) and items (MysteryBoxItemData), in order.
		/// </summary>
		public List<object> Contents
		{
			get { return mContents; }
		}
	}
}
