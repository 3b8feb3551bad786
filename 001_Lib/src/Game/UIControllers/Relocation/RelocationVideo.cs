using Lib.Core.Logging;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// Plays the relocation video and closes when it ends. This client plays no video: the video
	/// ends as soon as it starts, and the dialog closes on its next frame.
	/// </summary>
	public class RelocationVideo : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(RelocationVideo));

		private bool mPlaying;

		/// <summary>
		/// Starts the video.
		/// </summary>
		public void Init()
		{
			log.Info("Relocation video (no playback in this client)");
			mPlaying = true;
		}

		private void Update()
		{
			if (mPlaying)
			{
				mPlaying = false;
				Close();
			}
		}
	}
}
