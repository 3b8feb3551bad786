using Game.Controllers.Alliance;
using Lib.Core.Process;
using UnityEngine;

namespace Game.UIControllers.AllianceInfoDialog
{
	/// <summary>
	/// The popup about one alliance: its name and tag, when known, and a button to accept its
	/// invitation, shown when there is one to accept.
	/// </summary>
	public class AllianceInfoDialogController : DialogController
	{
		[SerializeField]
		private UILabel mNameLabel;

		[SerializeField]
		private UILabel mTagLabel;

		[SerializeField]
		private DialogButton mAcceptButton;

		private string mAllianceId;
		private Call<string> mOnInviteAccepted;

		/// <summary>
		/// Shows the alliance, from info when given; accepting calls onInviteAccepted with the
		/// alliance's id and closes the popup.
		/// </summary>
		public void Init(string allianceId, Call<string> onInviteAccepted, AllianceInfoBasic info = null)
		{
			mAllianceId = allianceId;
			mOnInviteAccepted = onInviteAccepted;
			if (info != null)
			{
				mNameLabel.text = info.Name;
				mTagLabel.text = info.Tag;
			}
			mAcceptButton.gameObject.SetActive(onInviteAccepted != null);
			mAcceptButton.OnClicked = Call<GameObject>.Make(OnAcceptPressed);
		}

		private void OnAcceptPressed(GameObject button)
		{
			if (mOnInviteAccepted != null)
			{
				mOnInviteAccepted.Process(mAllianceId);
			}
			Close();
		}
	}
}
