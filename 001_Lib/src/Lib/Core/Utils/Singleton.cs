namespace Lib.Core.Utils
{
    /// <summary>
    /// One shared instance per type, made on the first read of Inst. Managers derive from it
    /// (UIManager : Singleton&lt;UIManager&gt;), so both UIManager.Inst and Singleton&lt;UIManager&gt;.Inst
    /// reach the same object.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static readonly object sLock = new object();
        private static T sInst;

        public static T Inst
        {
            get
            {
                if (sInst == null)
                {
                    lock (sLock)
                    {
                        if (sInst == null)
                        {
                            sInst = new T();
                        }
                    }
                }
                return sInst;
            }
        }
    }
}
