namespace Lib.Core.Utils
{
    /// <summary>
    /// The client's services, reached through Services.Inst.
    /// </summary>
    public class Services : Singleton<Services>
    {
        private readonly WebService mWebService = new WebService();

        public WebService WebService
        {
            get { return mWebService; }
        }
    }
}
