/*
 * Drives the coin store from the server's lines. The ctx line seeds 250 coins and a
 * BuyCoinsController with transactionId 42, and "evt,coins,bc" opens the dialog. The test reads
 * and answers the dialog's framework calls in turn: GetCreditsBlock, then PutGooglePayment, then
 * PostGooglePayment. Console output goes to a synchronized log for the test's lifetime, so lines
 * the client writes can be asserted; Dispose restores the console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Assets.Game.Src.Game.UIControllers;
using com.belvora.net.proto;
using Game.UIControllers;
using Game.UIControllers.BuyCoins;
using Lib.Engine.Entity.UI.UIManagement;
using MiniJSON;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The coin store as the client opens it from the server's lines, with its framework calls
	/// answered by the test on a loopback gateway and its purchases made through the billing
	/// stand-in, which answers unpaid.
	/// </summary>
	public class CoinStoreTests : IDisposable
	{
		/// <summary>
		/// Block 1 is coins_100 at $0.99, which becomes Block1's label and the SKU in the
		/// purchaseProduct line. Block 2 only has to appear for the store to count as loaded.
		/// </summary>
		const string Blocks = "{\"topup_data\":{\"credit_blocks\":["
			+ "{\"blockid\":1,\"google_sku\":\"coins_100\",\"cost\":\"$0.99\"},"
			+ "{\"blockid\":2,\"google_sku\":\"coins_600\",\"cost\":\"$4.99\"}]}}";

		readonly TestClient mClient = new TestClient();
		readonly StringWriter mLog = new StringWriter();
		readonly TextWriter mLogWriter;
		readonly TextWriter mConsole = Console.Out;
		BuyCoinsDialogController mStore;

		public CoinStoreTests()
		{
			mLogWriter = TextWriter.Synchronized(mLog);
			Console.SetOut(mLogWriter);
			mClient.ServerSends("ctx,instances,{\"base\":{\"class\":\"BaseController\",\"Coins\":{\"cur\":250},"
				+ "\"coins\":{\"class\":\"BuyCoinsController\",\"transactionId\":42}}}");
		}

		public void Dispose()
		{
			Console.SetOut(mConsole);
			mClient.Dispose();
		}

		string Logged
		{
			// TextWriter.Synchronized locks on the wrapper for each write, so taking the same lock
			// here reads the log while no write is running.
			get { lock (mLogWriter) { return mLog.ToString(); } }
		}

		string Status
		{
			get { return TestClient.FindInUI("Status").GetComponent<UILabel>().text; }
		}

		bool BlocksShown
		{
			get { return TestClient.FindInUI("Blocks").gameObject.activeInHierarchy; }
		}

		/// <summary>The store opened by the server's "bc", asking for its blocks.</summary>
		GPFrameworkApiMessage OpenStore()
		{
			mClient.ServerSends("evt,coins,bc");
			mClient.Opened("Buy Coins");
			// mStore is assigned only here, so the later waits on mStore == null end only when the
			// closed dialog compares equal to null.
			mStore = (BuyCoinsDialogController)UIManager.Inst.GetDialogPackageWithTag("Buy Coins").Dialog;
			return mClient.ReadFrameworkCall("GetCreditsBlock");
		}

		/// <summary>The store showing the test's two blocks.</summary>
		void OpenStoreWithBlocks()
		{
			mClient.Answer(OpenStore(), true, Blocks);
			mClient.PumpUntil(() => TestClient.FindInUI("Block2") != null);
		}

		/// <summary>Clicks the block and answers its payment start; the stand-in's purchase is
		/// then under way, unanswered (no frame has run).</summary>
		void BuyBlock1(string paymentStart)
		{
			TestClient.FindInUI("Block1").GetComponent<DialogButton>().OnClick();
			Assert.False(BlocksShown);
			GPFrameworkApiMessage put = mClient.ReadFrameworkCall("PutGooglePayment");
			// Both values arrive as JSON strings: blockid "1" from the clicked block, and
			// transaction_id "42" from the seeded context.
			Assert.Equal(new Dictionary<string, object> { { "blockid", "1" }, { "transaction_id", "42" } }, Json.Deserialize(put.data));
			mClient.Answer(put, true, paymentStart);
			Stopwatch clock = Stopwatch.StartNew();
			// Polls the gateway every 2 ms for at most 5000 ms. If the log line never appears, the
			// assertion below fails.
			while (!Logged.Contains("Got payment start response") && clock.ElapsedMilliseconds < 5000)
			{
				mClient.Gateway.Update();
				Thread.Sleep(2);
			}
			Assert.Contains("Got payment start response", Logged);
		}

		[Fact]
		public void TheServersOpenLineOpensTheStoreShowingTheFrameworksBlocks()
		{
			GameEventManager.Inst.OpenBuyCoinsDialog();
			// The client's own call only sends the "CoinStore" command. The dialog opens later,
			// when the server's line arrives.
			Assert.Equal("CoinStore", mClient.ReadCommand());

			GPFrameworkApiMessage call = OpenStore();
			// One frame before the blocks answer shows the loading status, and the answer then
			// clears it.
			mClient.Frames(1);
			Assert.Equal("Loading the store...", Status);
			mClient.Answer(call, true, Blocks);
			mClient.PumpUntil(() => TestClient.FindInUI("Block2") != null);

			Assert.Equal("$0.99", TestClient.FindInUI("Block1").GetComponent<UILabel>().text);
			Assert.Equal("$4.99", TestClient.FindInUI("Block2").GetComponent<UILabel>().text);
			Assert.Equal(string.Empty, Status);
		}

		[Fact]
		public void APurchaseWithTheStandInEndsUnpaidAndTheServersCancelClosesTheStore()
		{
			OpenStoreWithBlocks();
			BuyBlock1("{\"developerPayload\":\"dp1\"}");
			// With no success raised, the purchase ends unpaid and the blocks are shown again.
			mClient.PumpUntil(() => BlocksShown);

			Assert.Contains("GoogleIAB.purchaseProduct coins_100 (payload dp1)", Logged);
			Assert.Contains("Coin purchase ended unpaid", Logged);
			Assert.DoesNotContain("Coin purchase paid", Logged);

			// The server's "cct" closes the store without the completed line, while "ctc" in the
			// paid test closes it with that line.
			mClient.ServerSends("evt,coins,cct");
			mClient.PumpUntil(() => mStore == null);
			Assert.DoesNotContain("Coin purchase completed", Logged);
		}

		[Fact]
		public void APurchaseTheTestPaysIsCompletedOnlyAfterTheServerReturnsItsPrice()
		{
			OpenStoreWithBlocks();
			BuyBlock1("{\"developerPayload\":\"dp1\"}");
			GoogleIABManager.RaisePurchaseSucceeded(new GooglePurchase { productId = "coins_100", developerPayload = "dp1", signature = "sig", originalJson = "{\"orderId\":\"o1\"}" });

			GPFrameworkApiMessage post = mClient.ReadFrameworkCall("PostGooglePayment");
			// The purchase's originalJson is sent under "receipt", next to its payload and
			// signature.
			Assert.Equal(new Dictionary<string, object> { { "developerPayload", "dp1" }, { "signature", "sig" }, { "receipt", "{\"orderId\":\"o1\"}" } }, Json.Deserialize(post.data));
			// For three frames without a validation answer the purchase waits at "confirming",
			// with nothing consumed.
			mClient.Frames(3);
			Assert.Equal("Payment received, confirming...", Status);
			Assert.DoesNotContain("Coin purchase", Logged);
			Assert.DoesNotContain("consumeProduct", Logged);

			mClient.Answer(post, true, "{\"productPrice\":\"0.99\"}");
			mClient.PumpUntil(() => Logged.Contains("Coin purchase paid"));
			Assert.Contains("GoogleIAB.consumeProduct coins_100", Logged);
			// The answer's productPrice "0.99" is the value in the logged purchase line.
			Assert.Contains("Purchase pixels: 0.99", Logged);

			mClient.ServerSends("evt,coins,ctc");
			mClient.PumpUntil(() => mStore == null);
			Assert.Contains("Coin purchase completed", Logged);
		}

		[Fact]
		public void AFailedBlocksAnswerShowsTheStatusLabelAndNoBlocks()
		{
			mClient.Answer(OpenStore(), false, string.Empty);
			mClient.PumpUntil(() => Status == "The store could not be loaded.");

			Assert.Null(TestClient.FindInUI("Block1"));
		}

		[Fact]
		public void APaymentStartWithoutAPayloadNeverReachesTheStore()
		{
			OpenStoreWithBlocks();
			// A payment start answer without developerPayload stops before GoogleIAB is called.
			BuyBlock1("{}");
			mClient.PumpUntil(() => BlocksShown);

			Assert.Equal("The purchase could not be started.", Status);
			Assert.DoesNotContain("GoogleIAB.purchaseProduct", Logged);
		}

		[Fact]
		public void AValidationAnswerWithoutAPriceEndsThePurchaseUnpaid()
		{
			OpenStoreWithBlocks();
			BuyBlock1("{\"developerPayload\":\"dp1\"}");
			GoogleIABManager.RaisePurchaseSucceeded(new GooglePurchase { productId = "coins_100", developerPayload = "dp1", signature = "sig", originalJson = "{}" });
			// An answer that succeeds but has no productPrice counts as failed, even with
			// "accepted" true.
			mClient.Answer(mClient.ReadFrameworkCall("PostGooglePayment"), true, "{\"accepted\":true}");
			mClient.PumpUntil(() => BlocksShown);

			Assert.Equal("The payment failed.", Status);
			Assert.DoesNotContain("Coin purchase paid", Logged);
			Assert.DoesNotContain("consumeProduct", Logged);
		}
	}
}
