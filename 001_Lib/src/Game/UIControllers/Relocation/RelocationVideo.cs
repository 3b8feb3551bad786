using UnityEngine;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// Plays the relocation video full screen (the device's player returns when it has ended) and
	/// closes on its next frame.
	/// </summary>
	public class RelocationVideo : DialogController
	{
		/// <summary>
		/// The video, under StreamingAssets.
		/// </summary>
		private const string VIDEO_PATH = "Relocation.mp4";

		private bool mPlaying;

		/// <summary>
		/// Plays the video.
		/// </summary>
		public void Init()
		{
			Handheld.PlayFullScreenMovie(VIDEO_PATH, new Color(0.0f, 0.0f, 0.0f, 1.0f), FullScreenMovieControlMode.Hidden);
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
