using System;
using Game.UIControllers;
using Lib.Core.Logging;
using Lib.Core.Process;
using UnityEngine;

namespace Assets.Game.Src.Game.UIControllers.AccountLinking
{
	/// <summary>
	/// The window that signs in with Google to make Google the primary account: its sign-in button
	/// signs the player in to the device's social platform (Google's); once signed in, the
	/// callback runs and the window closes.
	/// </summary>
	public class LoginControllerGoogleOnly : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(LoginControllerGoogleOnly));

		[SerializeField]
		private DialogButton mSignInButton;

		private Action mCallbackAfterGoogleIsPrimaryAccount;

		private void Awake()
		{
			mSignInButton.OnClicked = Call<GameObject>.Make(OnSignInPressed);
		}

		/// <summary>
		/// Sets what runs once Google is the primary account.
		/// </summary>
		public void Init(Action callbackAfterGoogleIsPrimaryAccount)
		{
			mCallbackAfterGoogleIsPrimaryAccount = callbackAfterGoogleIsPrimaryAccount;
		}

		private void OnSignInPressed(GameObject button)
		{
			Social.localUser.Authenticate(OnSignedIn);
		}

		private void OnSignedIn(bool signedIn)
		{
			if (!signedIn)
			{
				log.Warn("Google sign-in failed; Google is not the primary account");
				return;
			}
			if (mCallbackAfterGoogleIsPrimaryAccount != null)
			{
				mCallbackAfterGoogleIsPrimaryAccount();
			}
			Close();
		}
	}
}
