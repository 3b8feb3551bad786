/*
 * Visual data holding a text value, which starts as an empty string rather than null.
 */
namespace Lib.Engine.Descriptor.UI
{
    using System;

    public class TextDescr : VisualDescr
    { 
        #region Variables

        public String Value = String.Empty;

        #endregion
    }
}
