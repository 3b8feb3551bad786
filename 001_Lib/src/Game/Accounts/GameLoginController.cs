using System;
using com.belvora.net.proto;
using Lib.Core.Utils;
using Lib.Engine.GameData;

namespace Game.Accounts
{
	/// <summary>
	/// The player's login, reached through Singleton&lt;GameLoginController&gt;.Inst.
	/// </summary>
	public class GameLoginController : Singleton<GameLoginController>
	{
		/// <summary>
		/// The account the player logged in with, as the server names it in
		/// "/instances.login.primaryLoginType" (a SocialNetwork name: "guest", "gpl", ...);
		/// no_auth while it has not said.
		/// </summary>
		public SocialNetwork PrimaryLoginType
		{
			get
			{
				SocialNetwork type;
				string name = Context.Root.GetValueOrElse("/instances.login.primaryLoginType", string.Empty);
				return Enum.TryParse(name, false, out type) && Enum.IsDefined(typeof(SocialNetwork), type) ? type : SocialNetwork.no_auth;
			}
		}
	}
}
