using Lib.Core.Logging;
using Lib.Core.Process;
using UnityEngine;

namespace Lib.Core.Utils
{
    /// <summary>
    /// The client's web service (Services.Inst.WebService).
    /// </summary>
    public class WebService
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(WebService));

        /// <summary>
        /// Writes a screenshot to name.png in the working folder, then calls onDone. The engine
        /// here renders nothing, so the image is blank.
        /// </summary>
        public void CaptureScreenshot(string name, Call onDone)
        {
            string file = name + ".png";
            ScreenCapture.CaptureScreenshot(file);
            log.Info("Screenshot written to ", file);
            onDone.Process();
        }
    }
}
