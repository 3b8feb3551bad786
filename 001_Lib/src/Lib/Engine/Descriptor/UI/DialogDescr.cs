/*
 * Dialog data on top of a background: a modal flag, an input-ignore flag and a sound category.
 */
namespace Lib.Engine.Descriptor.UI
{
    public class DialogDescr : BackgroundDescr
    {
        #region Variables

        public bool IsModal;
        public bool IgnoreInput;
        public string SoundCategory;

        #endregion
    }
}
