namespace Lib.Engine.Entity.UI.UIManagement
{
    /// <summary>
    /// A dialog opened from init properties of type T: once it has loaded, the UI manager hands
    /// them to InitDialog.
    /// </summary>
    public interface IPropertyInitialisableDialog<T> where T : DialogInitProperties
    {
        void InitDialog(T data);
    }
}
