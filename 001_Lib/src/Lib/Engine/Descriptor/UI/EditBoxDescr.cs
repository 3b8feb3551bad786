/*
 * Edit box text data with options to trim the string and to deselect on enter.
 */
namespace Lib.Engine.Descriptor.UI
{
    public class EditBoxDescr : TextDescr
    {
        #region Variables

        public bool TrimString;
        public bool DeselectOnEnter;

        #endregion
    }
}
