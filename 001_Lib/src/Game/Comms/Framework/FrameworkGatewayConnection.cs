using System.Collections.Generic;

using com.belvora.net.proto;
using Lib.Core.Logging;
using Lib.Core.Process;

namespace Game.Comms.Framework
{
	/// <summary>
	/// The framework API over the gateway (RootView.FrameworkComms). Each call goes out as a
	/// GPFrameworkApiMessage with a correlationId of its own and an endpointId named after the
	/// call; the GPFrameworkApiResponse with that correlationId calls the caller's callback once.
	/// An answer for no waiting call is logged and dropped.
	/// </summary>
	public class FrameworkGatewayConnection
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(FrameworkGatewayConnection));

		private readonly GatewayConnection mGateway;
		private readonly Dictionary<string, Call<FrameworkResponse>> mWaiting = new Dictionary<string, Call<FrameworkResponse>>();
		private int mLastCorrelationId;

		public FrameworkGatewayConnection(GatewayConnection gateway)
		{
			mGateway = gateway;
			mGateway.SetHandler<GPFrameworkApiResponse>(GPActions.GP_FRAMEWORK_API_RESPONSE, OnResponse);
		}

		public void GetCreditsBlock(Call<FrameworkResponse> callback)
		{
			Request("GetCreditsBlock", null, null, callback);
		}

		public void GetCreditsBlockTimer(Call<FrameworkResponse> callback)
		{
			Request("GetCreditsBlockTimer", null, null, callback);
		}

		public void GetFriendsData(Call<FrameworkResponse> callback)
		{
			Request("GetFriendsData", null, null, callback);
		}

		public void PostFriendsData(string data, Call<FrameworkResponse> callback)
		{
			Request("PostFriendsData", null, data, callback);
		}

		public void GetReleaseNotes(string id, Call<FrameworkResponse> callback)
		{
			Request("GetReleaseNotes", id, null, callback);
		}

		public void PutGooglePayment(string json, Call<FrameworkResponse> callback)
		{
			Request("PutGooglePayment", null, json, callback);
		}

		public void PostGooglePayment(string json, Call<FrameworkResponse> callback)
		{
			Request("PostGooglePayment", null, json, callback);
		}

		/// <summary>
		/// param, when given, is the call's one entry of params; data, when given, its body.
		/// </summary>
		private void Request(string endpointId, string param, string data, Call<FrameworkResponse> callback)
		{
			GPFrameworkApiMessage message = new GPFrameworkApiMessage();
			message.correlationId = (++mLastCorrelationId).ToString();
			message.endpointId = endpointId;
			if (param != null)
			{
				message.@params.Add(param);
			}
			if (data != null)
			{
				message.data = data;
			}
			mWaiting[message.correlationId] = callback;
			mGateway.Send(GPActions.GP_FRAMEWORK_API_MESSAGE, message);
		}

		private void OnResponse(GPFrameworkApiResponse response)
		{
			Call<FrameworkResponse> callback;
			if (!mWaiting.TryGetValue(response.correlationId, out callback))
			{
				log.Warn("Framework answer for no waiting call (correlationId ", response.correlationId, "), dropped");
				return;
			}
			mWaiting.Remove(response.correlationId);
			log.Info("Framework answer ", response.correlationId, ": ", response.success ? "successful" : "failed", ", data ", response.data);
			FrameworkResponse result = new FrameworkResponse();
			result.Successful = response.success;
			result.Data = response.data;
			callback.Process(result);
		}
	}
}
