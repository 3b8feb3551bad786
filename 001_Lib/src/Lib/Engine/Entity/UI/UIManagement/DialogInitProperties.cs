namespace Lib.Engine.Entity.UI.UIManagement
{
    /// <summary>
    /// What a dialog opens with, handed to UIManager.QueueDialog(DialogInitProperties): the
    /// properties name their dialog (tag, prefab, queue), may refuse to open it (CanLoadDialog),
    /// and reach the loaded dialog through its IPropertyInitialisableDialog of their type. By
    /// default the tag is the class name less "InitData" (StoreMenuInitData opens "StoreMenu"),
    /// the prefab UIAssets/Prefabs/&lt;tag&gt;/&lt;tag&gt;Dialog.prefab, on the full-screen queue 50.
    /// </summary>
    public abstract class DialogInitProperties
    {
        private const string NAME_SUFFIX = "InitData";

        public virtual string DialogTag
        {
            get
            {
                string name = GetType().Name;
                return name.EndsWith(NAME_SUFFIX) ? name.Substring(0, name.Length - NAME_SUFFIX.Length) : name;
            }
        }

        public virtual string PrefabPath
        {
            get { return "UIAssets/Prefabs/" + DialogTag + "/" + DialogTag + "Dialog.prefab"; }
        }

        public virtual int PriorityQueue
        {
            get { return 50; }
        }

        public virtual int SubPriority
        {
            get { return 10; }
        }

        /// <summary>
        /// Whether the dialog may open now; one refused is not queued.
        /// </summary>
        public virtual bool CanLoadDialog()
        {
            return true;
        }
    }
}
