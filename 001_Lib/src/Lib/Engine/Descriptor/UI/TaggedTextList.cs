/*
 * Dialog data for a list of tagged text rows: an offset, a list context, a row string and columns,
 * each naming a text visual with its own offset.
 */
namespace Lib.Engine.Descriptor.UI
{
    using System;
    using Lib.Core;
    using Lib.Core.Converter;
    using Lib.Core.Data;
    using Lib.Core.Process;
    using Newtonsoft.Json;

    public class TaggedTextList : DialogDescr
    {
        #region Variables

        public Rect Offset;
        public String ListContext;
        public String RowString;
        public Column[] Columns;

        public class Column : TaldevexObject
        {
            public String TextVisual;
            public Rect Offset;
        }
        #endregion
    }
}
