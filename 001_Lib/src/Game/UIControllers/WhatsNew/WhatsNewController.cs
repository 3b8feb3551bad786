using Game.Descriptor.Framework;
using UnityEngine;

namespace Game.UIControllers.WhatsNew
{
	/// <summary>
	/// The "What's New" dialog: the title and text of a release note.
	/// </summary>
	public class WhatsNewController : DialogController
	{
		[SerializeField]
		private UILabel mTitleLabel;

		[SerializeField]
		private UILabel mBodyLabel;

		/// <summary>
		/// Shows the release note of the framework's answer.
		/// </summary>
		public void Init(FrameworkReleaseNotesDescr releaseNotes)
		{
			if (releaseNotes == null || releaseNotes.releaseNotes == null)
			{
				return;
			}
			mTitleLabel.text = releaseNotes.releaseNotes.popupTitle;
			mBodyLabel.text = releaseNotes.releaseNotes.body;
		}
	}
}
