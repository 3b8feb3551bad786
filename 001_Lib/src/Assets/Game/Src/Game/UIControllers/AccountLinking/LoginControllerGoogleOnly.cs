using System;
using Game.UIControllers;
using Lib.Core.Logging;
using Lib.Core.Process;
using UnityEngine;

namespace Assets.Game.Src.Game.UIControllers.AccountLinking
{
	/// <summary>
	/// The window that signs in with Google to make Google the primary account. This client has
	/// no Google sign-in: the sign-in button always fails, so the callback is never called.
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
			log.Warn("Google sign-in is not available in this client; Google is not the primary account");
		}
	}
}
