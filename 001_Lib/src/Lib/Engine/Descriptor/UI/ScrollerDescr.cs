/*
 * Scroller visual data naming a group url, a page button url and an AutoLoad value.
 */
namespace Lib.Engine.Descriptor.UI
{
    using System;
    using Lib.Core.Data;
    using Lib.Engine.Entity.UI;

    public class ScrollerDescr : VisualDescr
    {
        #region Variables

        public String GroupUrl;
        public String PageButtonUrl;
        public String AutoLoad;

        #endregion
    }
}
