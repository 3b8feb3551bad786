/*
 * Scroll bar interface data: a snap switch, a direction text and left, top and bottom padding.
 */
using Newtonsoft.Json;

namespace Lib.Engine.Descriptor.UI
{
    using System;

    using Lib.Core.Converter;

    public class ScrollBarDescr : InterfaceDescr
    {
        #region Variables

        public Boolean Snap;

        public String Direction;

        public float LeftPadding;
        public float TopPadding;
        public float BottomPadding;

        #endregion
    }
}
