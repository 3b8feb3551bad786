namespace Game.Descriptor.Framework
{
	/// <summary>
	/// The framework's answer to GetReleaseNotes: an error code (0 for none) and the release note,
	/// absent when there is none.
	/// </summary>
	public class FrameworkReleaseNotesDescr
	{
		/// <summary>
		/// One release note, as the What's New dialog shows it.
		/// </summary>
		public class ReleaseNote
		{
			public string popupTitle;
			public string popupDate;
			public string body;
			public string imageLink;
			public string youtubeCode;
		}

		public int error;
		public ReleaseNote releaseNotes;
	}
}
