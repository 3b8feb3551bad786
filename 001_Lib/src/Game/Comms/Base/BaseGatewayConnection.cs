using System;
using System.Collections.Generic;
using System.Linq;

using Assets.Game.Src.Game.UIControllers;
using com.belvora.net.proto;
using Game.Controllers;
using Game.Entity;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.GameData;
using Lib.Engine.Script;

namespace Game.Comms.Base
{
	/// <summary>
	/// The game server's channel over the gateway (RootView.BaseComms). Commands go out as
	/// GPBaseMessage lines of comma-separated tokens, the first named after the method; the lines
	/// back (GPBaseResponse) are split on commas and routed by their first token.
	/// </summary>
	public class BaseGatewayConnection : IScriptDebug
	{
		/// <summary>
		/// First token of context data: "ctx,path,json" merges the JSON object into the node at
		/// path ("/" for the root); the JSON may hold commas.
		/// </summary>
		public const string ROUTE_CONTEXT = "ctx";
		/// <summary>
		/// "evt,controllerId,code,args..." is a server event: a coin-store code goes to
		/// ResponseOnCoinTransactionEvent, any other to HandleServerEvent.
		/// </summary>
		public const string ROUTE_EVENT = "evt";
		/// <summary>
		/// "p,timestamp,feed,data...,evt,controllerId,code,args..." is a persistent notification:
		/// the tokens before the first "evt" are its persist tokens, the rest its event tokens.
		/// "pend" ends the batch of persistent notifications sent on connecting; only later ones
		/// play sounds.
		/// </summary>
		public const string ROUTE_PERSISTENT = "p";
		public const string ROUTE_PERSISTENT_END = "pend";

		private static readonly Logger log = Log.GetLoggerForClass(typeof(BaseGatewayConnection));

		private readonly GatewayConnection mGateway;
		/// <summary>
		/// Server lines by first token; each handler gets all the tokens of its line.
		/// </summary>
		private readonly Dictionary<string, Delegate<string[]>> mRoutes = new Dictionary<string, Delegate<string[]>>();

		public BaseGatewayConnection(GatewayConnection gateway)
		{
			mGateway = gateway;
			mGateway.SetHandler<GPBaseResponse>(GPActions.GP_BASE_RESPONSE, OnResponse);
			mRoutes[ROUTE_CONTEXT] = OnContextData;
			mRoutes["crs"] = tokens => Singleton<ScriptManager>.Inst.Dispatch(tokens);
			mRoutes[ROUTE_EVENT] = OnEvent;
			mRoutes[ROUTE_PERSISTENT] = OnPersistentEvent;
			mRoutes[ROUTE_PERSISTENT_END] = tokens => GameEventManager.Inst.InitialPersistentEventsReceived = true;
		}

		public void SeeCompletedMission(string controllerId, string missionId)
		{
			SendCommand("SeeCompletedMission", controllerId, missionId);
		}

		public void CoinStore()
		{
			SendCommand("CoinStore");
		}

		public void Store()
		{
			SendCommand("Store");
		}

		public void RequestBattleLogDetails(string id)
		{
			SendCommand("RequestBattleLogDetails", id);
		}

		public void RequestMysteryBoxInfo(string mysteryBoxId)
		{
			SendCommand("RequestMysteryBoxInfo", mysteryBoxId);
		}

		public void RequestOpenAll()
		{
			SendCommand("RequestOpenAll");
		}

		public void OpenMysteryBox(string boxId, string source)
		{
			SendCommand("OpenMysteryBox", boxId, source);
		}

		public void EditNewHull(string shipFactoryId, string hullId)
		{
			SendCommand("EditNewHull", shipFactoryId, hullId);
		}

		public void RefitHull(string shipFactoryId, string shipId)
		{
			SendCommand("RefitHull", shipFactoryId, shipId);
		}

		public void EquipToHull(string editId, string slotId, string componentId)
		{
			SendCommand("EquipToHull", editId, slotId, componentId);
		}

		public void QueryRelocate()
		{
			SendCommand("QueryRelocate");
		}

		public void PurchaseRelocate()
		{
			SendCommand("PurchaseRelocate");
		}

		public void RelocateRandom()
		{
			SendCommand("RelocateRandom");
		}

		public void Relocate(string planetId, string location)
		{
			SendCommand("Relocate", planetId, location);
		}

		/// <summary>
		/// filter is sent as it is: the caller's "locale loc1,loc2,..." reaches the server as
		/// several tokens.
		/// </summary>
		public void FilterFriendsPlanetsListForRelocation(string filter)
		{
			SendCommand("FilterFriendsPlanetsListForRelocation", filter);
		}

		/// <summary>
		/// The script channel's base debug command ("bs"), handed on to the server.
		/// </summary>
		public void DebugCommand(string cmd)
		{
			SendCommand("DebugCommand", cmd);
		}

		private void SendCommand(params string[] tokens)
		{
			GPBaseMessage message = new GPBaseMessage();
			message.msg = string.Join(",", tokens);
			mGateway.Send(GPActions.GP_BASE_MESSAGE, message);
		}

		private void OnResponse(GPBaseResponse response)
		{
			log.Info("Server line: ", response.msg);
			string[] tokens = response.msg.Split(',');
			Delegate<string[]> route;
			if (!mRoutes.TryGetValue(tokens[0], out route))
			{
				log.Warn("No route for the server line: ", response.msg);
				return;
			}
			try
			{
				route(tokens);
			}
			catch (Exception e)
			{
				log.Error("Server line failed: ", response.msg, ": ", e);
			}
		}

		private void OnEvent(string[] tokens)
		{
			if (!GameEventManager.Inst.ResponseOnCoinTransactionEvent(tokens))
			{
				GameEventManager.Inst.HandleServerEvent(tokens);
			}
		}

		private void OnPersistentEvent(string[] tokens)
		{
			int split = Array.IndexOf(tokens, ROUTE_EVENT, 1);
			string[] persistTokens = tokens.Take(split).ToArray();
			string[] eventTokens = tokens.Skip(split).ToArray();
			GameEventManager.Inst.CreatePersistentNotification(persistTokens, eventTokens);
		}

		private void OnContextData(string[] tokens)
		{
			string path = tokens[1];
			string json = string.Join(",", tokens, 2, tokens.Length - 2);
			Context.Root.Get(path).LoadJson(json);
			log.Info("Context data merged at ", path);
			GameController.OnGameDataMerged(path);
			RootView.Inst.OnGameDataMerged(path);
		}
	}
}
