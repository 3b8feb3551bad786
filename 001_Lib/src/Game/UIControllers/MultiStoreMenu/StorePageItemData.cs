/*
 * Immutable record of one store menu entry, set only through the constructor and read through
 * getters. The menu controller makes static pages with an empty market category, no sale banner
 * and an override read from context. It also makes market pages with banner text, the shared
 * market prefab and the ItemMarket override. ContextPath holds a theme path under
 * /dialog.marketCategoryThemes, and Type is what scroll and open targets match against.
 */
using Lib.Core;
using UnityEngine;

namespace Game.UIControllers.MultiStoreMenu {

	public class StorePageItemData : TaldevexObject {
		private string pageItemType;
		private string contextPath;
		private string prefabPath;
		private string marketCategory;
		private int sortOrder;
		private bool displaySaleBanner;
		private string saleBannerText;
		private string dialogTag;
		private bool requiresAmber;
		private string dialogOpenOverride;



		public StorePageItemData(string type, string path, string prefab, string category, int order, bool displayBanner, string bannerText, string tag, bool amber, string openOverride) {
			pageItemType = type;
			contextPath = path;
			prefabPath = prefab;
			marketCategory = category;
			sortOrder = order;
			displaySaleBanner = displayBanner;
			saleBannerText = bannerText;
			dialogTag = tag;
			requiresAmber = amber;
			dialogOpenOverride = openOverride;
		}

		public string Type {
			get { return pageItemType; }
		}

		public string ContextPath {
			get { return contextPath; }
		}

		public string Prefab {
			get { return prefabPath; }
		}

		public string MarketCategory {
			get { return marketCategory; }
		}

		public int SortOrder {
			get { return sortOrder; }
		}

		public bool DisplaySaleBanner {
			get { return displaySaleBanner; }
		}

		public string DisplaySaleBannerText {
			get { return saleBannerText; }
		}

		public string DialogTag {
			get { return dialogTag; }
		}

		public bool RequiresAmber {
			get { return requiresAmber; }
		}

		public string DialogOpenOverride {
			get { return dialogOpenOverride; }
		}
	}
}
