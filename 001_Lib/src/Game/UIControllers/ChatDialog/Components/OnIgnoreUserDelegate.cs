/*
 * Declares a callback that takes a chat player's info and whether that player should be ignored.
 */
using UnityEngine;
using Game.UIControllers.ChatDialog;

namespace Game.UIControllers.ChatDialog.Components
{

    public delegate void OnIgnoreUserDelegate(global::Game.UIControllers.ChatDialog.Data.ChatPlayerInfo playerInfo, bool ignore);

}
