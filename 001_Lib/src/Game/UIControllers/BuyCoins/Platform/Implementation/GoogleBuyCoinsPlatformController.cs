/*
 * Drives coin purchases through the GoogleIAB plugin by combining server calls with billing
 * events. Init subscribes to the GoogleIABManager events and starts the plugin. LoadBlocks fetches
 * the credit blocks from the server; once both the blocks and billing support are in, the store
 * inventory is queried and its prices are merged into the blocks returned through the stored
 * callback. A purchase runs StartPurchase, ShowPaymentDialog, the plugin's purchase,
 * purchaseSuccessfulEvent and finalisePayment in turn. Each step sets mPurchaseStatusLabel, and
 * the end or failure steps set mPurchaseStatus; the dialog reads both through the two getters.
 */
using System;
using UnityEngine;
using Lib.Core.Utils;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Engine.GameData;
using Game.Entity;
using Lib.Engine.Platform;
using MiniJSON;
using Game.Descriptor.Framework;
using Game.Comms.Framework;
using Lib.Engine.Utils;

namespace Game.UIControllers.BuyCoins.Platform.Implementation
{
	public sealed class GoogleBuyCoinsPlatformController : BuyCoinsPlatformController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(GoogleBuyCoinsPlatformController));
		/// <summary>
		/// Initialize the instance
		/// </summary>
		/// <param name="controller">Core controller</param>
		public override void Init(BuyCoinsDialogController controller)
		{
			log.Info("Init Google Buy Coins");
			// The controller is stored first, then the handlers are attached, and only then is
			// GoogleIAB.init called, so the handlers are in place before the plugin starts.
			base.Init(controller);
			// Register for the events for purchase
			RegisterForEvents();
			// Get things going
			GoogleIAB.init(Singleton<Config>.Inst.GOOGLE_STORE_KEY);
		}
		
		/// <summary>
		/// Dispose of all disposable objects
		/// </summary>
		public override void Dispose()
		{
			// Call base class
			base.Dispose();
			
			// Remove registration for events.
			UnregisterFromEvents();
		}

		/// <summary>
		/// Load results go back to the dialog through this callback, with null meaning the load
		/// failed.
		/// </summary>
		private Call<FrameworkTopupFullDescr> mBuyCoinsCallback = null;
		/// <summary>
		/// These are the blocks parsed from the server. productListReceivedEvent writes store
		/// prices into them, and the failure paths set this to null.
		/// </summary>
		private FrameworkTopupFullDescr mBuyCoinsData = null;
		/// <summary>
		/// StartPurchase sets PENDING, finalisePayment sets COMPLETED, and any failed step sets
		/// RESET.
		/// </summary>
		private PurchaseStatus mPurchaseStatus = PurchaseStatus.PENDING;
		private string mPurchaseStatusLabel = String.Empty;
		private GooglePurchase mCurrentPurchase = null;
		/// <summary>
		/// These two flags settle the race between the billing-supported event and the server's
		/// blocks: whichever arrives second calls queryInventory. If the blocks come first,
		/// mSKUsReady is set and billingSupported queries later. If billing comes first,
		/// mBillingSupported is set and OnBlocksLoaded queries directly.
		/// </summary>
		private bool mBillingSupported = false;
		private bool mSKUsReady = false;
		private string mCurrencyCode = "USD";
		private string mCurrentSku = String.Empty;
		/// <summary>
		/// The number of credit blocks and their SKUs, set from the server's blocks when they
		/// arrive.
		/// </summary>
		private int mCreditBlocksLength = 5;
		/// <summary>
		/// Holds five null SKUs until OnBlocksLoaded replaces the whole array with the server's
		/// SKUs.
		/// </summary>
		private string[] mGoogleSKUs = new string[5];

		/// <summary>
		/// Unsubscribing first leaves one subscription per handler even if this runs twice, because
		/// removing a delegate that is not attached does nothing.
		/// </summary>
		private void RegisterForEvents()
		{
			// Ensure that we are registered only once...
			UnregisterFromEvents();
			
			GoogleIABManager.billingSupportedEvent += billingSupported;
			GoogleIABManager.billingNotSupportedEvent += billingNotSupported;
			GoogleIABManager.queryInventorySucceededEvent += productListReceivedEvent;
			GoogleIABManager.queryInventoryFailedEvent += productListRequestFailedEvent;
			GoogleIABManager.purchaseSucceededEvent += purchaseSuccessfulEvent;
			GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		}
		
		private void UnregisterFromEvents()
		{
			// Remove Listeners
			GoogleIABManager.billingSupportedEvent -= billingSupported;
			GoogleIABManager.billingNotSupportedEvent -= billingNotSupported;
			GoogleIABManager.queryInventorySucceededEvent -= productListReceivedEvent;
			GoogleIABManager.queryInventoryFailedEvent -= productListRequestFailedEvent;
			GoogleIABManager.purchaseSucceededEvent -= purchaseSuccessfulEvent;
			GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		}

		private void billingSupported()
		{
			log.Info("Got billing supported event.");
			if (mSKUsReady)
			{
				GoogleIAB.queryInventory(mGoogleSKUs);
			}
			mBillingSupported = true;
		}
		
		private void billingNotSupported(string error)
		{
			log.Error("Billing not supported for Google, error: ", error);

			// Passing null tells the dialog that loading failed. mBuyCoinsCallback is set once the
			// blocks are asked for (LoadBlocks), so the dialog hears it even before they arrive.
			mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_not_supported]");
			mBuyCoinsData = null;
			mBuyCoinsCallback.Process(mBuyCoinsData);
		}

		public override void LoadBlocks(Call<FrameworkTopupFullDescr> callback)
		{
			mBuyCoinsCallback = callback;
			// The same callback is bound into the request and comes back as the second argument of
			// OnBlocksLoaded.
			Singleton<RootView>.Inst.FrameworkComms.GetCreditsBlock(Call<FrameworkResponse>.Make(OnBlocksLoaded, callback));
			mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_load_belvora]");
		}
		
		public override void OnBlocksLoaded(FrameworkResponse response, Call<FrameworkTopupFullDescr> callback)
		{
			log.Info("Received framework response with blocks: ", response.Data);
			mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_load_gplay]");
			mBuyCoinsCallback = callback;
			// The response must be successful and have a non-empty body; otherwise the dialog gets
			// null straight away.
			if (response.Successful && !String.IsNullOrEmpty(response.Data))
			{
				mBuyCoinsData = JSONUtils.DeserialiseStr<FrameworkTopupFullDescr>(response.Data);
				// There is one SKU slot per server block, in block order; for example, three
				// blocks give a three-element mGoogleSKUs.
				mCreditBlocksLength = mBuyCoinsData.topup_data.credit_blocks.Length;
				mGoogleSKUs = new string[mCreditBlocksLength];

				for (int i = 0; i < mCreditBlocksLength; i++)
				{
					mGoogleSKUs[i] = mBuyCoinsData.topup_data.credit_blocks[i].google_sku;
				}

				if (mBillingSupported)
				{
					GoogleIAB.queryInventory(mGoogleSKUs);
				}
				else
				{
					mSKUsReady = true;
				}
			}
			else
			{
				mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_belvora_fail]");
				mBuyCoinsData = null;
				mBuyCoinsCallback.Process(mBuyCoinsData);
			}
		}

		private void productListReceivedEvent(System.Collections.Generic.List<GooglePurchase> purchases, System.Collections.Generic.List<GoogleSkuInfo> productList)
		{
			// A purchase already in the inventory is treated as one awaiting validation. It goes
			// straight to purchaseSuccessfulEvent, and the block list is not delivered on this
			// path.
			if(purchases.Count >= 1)
			{
				mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_consume]");
				mCurrentPurchase = purchases[0];
				mCurrencyCode = productList[0].priceCurrencyCode;
				purchaseSuccessfulEvent(purchases[0]);
			}
			else
			{
				// Store products are matched to blocks by SKU. For example, a product whose
				// productId equals a block's google_sku, with price 0.99 and code USD, sets that
				// block's cost to "0.99 USD". Blocks with no matching product keep their server
				// values.
				foreach (GoogleSkuInfo product in productList) 
				{
					for (int i = 0; i < mCreditBlocksLength; i++) 
					{
						if(mBuyCoinsData.topup_data.credit_blocks[i].google_sku == product.productId)
						{
							mBuyCoinsData.topup_data.credit_blocks[i].cost = product.price + " " + product.priceCurrencyCode;
							mBuyCoinsData.topup_data.credit_blocks[i].google_price = product.price;
							mBuyCoinsData.topup_data.credit_blocks[i].google_currency = product.priceCurrencyCode;
						}
					}		
				}
				
				mPurchaseStatusLabel = String.Empty;	

				mBuyCoinsCallback.Process(mBuyCoinsData);
			}
		}
		
		private void productListRequestFailedEvent(string error)
		{
			log.Info("Product list failed: ", error);
			mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_google_fail]");
			mBuyCoinsData = null;
			mBuyCoinsCallback.Process(mBuyCoinsData);
		}

		/// <summary>
		/// This only asks the server for a payment record; the store purchase starts in
		/// ShowPaymentDialog. The method returns true regardless, so the outcome must be read later
		/// through GetPurchaseStatus.
		/// </summary>
		public override bool StartPurchase(FrameworkCreditsBlockDescr creditBlock, string transactionId, string currentCoins)
		{
			log.Info("StartPurchase called, resetting to pending");
			mPurchaseStatus = PurchaseStatus.PENDING;
			// The currency and SKU are kept here because the later callbacks receive only the
			// server response.
			mCurrencyCode = creditBlock.google_currency;
			mCurrentSku = creditBlock.google_sku;
			
			var jsonDict = new System.Collections.Generic.Dictionary<string, string>();
			jsonDict.Add("blockid", creditBlock.blockid.ToString());
			jsonDict.Add("transaction_id", transactionId);

			var payloadPost = Json.Serialize(jsonDict);

			Singleton<RootView>.Inst.FrameworkComms.PutGooglePayment(payloadPost, Call<FrameworkResponse>.Make(ShowPaymentDialog));
			mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_starting_belvora]");
			return true;
		}
		
		private void ShowPaymentDialog(FrameworkResponse response)
		{
			log.Info("Got payment start response: ", response.Data);
			
			if (response.Successful)
			{
				var inputJson = Json.Deserialize(response.Data) as System.Collections.Generic.Dictionary<string, object>;
				object developerPayload;
				
				// The server reply must carry a non-null developerPayload. It is handed to
				// purchaseProduct along with mCurrentSku.
				if (inputJson != null && inputJson.TryGetValue("developerPayload", out developerPayload) && developerPayload != null)
				{
					log.Info("Starting purchase for SKU: ", mCurrentSku);
					GoogleIAB.purchaseProduct(mCurrentSku, developerPayload.ToString());
					mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_starting_google]");
				}
				else
				{
					mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_start_fail_belvora]");
					mPurchaseStatus = PurchaseStatus.RESET;
				}
			}
			else
			{
				mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_start_fail_belvora]");
				mPurchaseStatus = PurchaseStatus.RESET;
			}
		}
		
		private void purchaseFailedEvent(string error)
		{
			log.Info("Purchase failed, probably cancel: ", error);
			mPurchaseStatusLabel = String.Empty;	
			mPurchaseStatus = PurchaseStatus.RESET;
		}
		
		/// <summary>
		/// This is reached from the plugin's success event or from productListReceivedEvent. The
		/// purchase is kept so that finalisePayment can consume it by productId.
		/// </summary>
		private void purchaseSuccessfulEvent(GooglePurchase purchase)
		{
			log.Info("Got a successful purchase, need to validate: ", purchase);
			mCurrentPurchase = purchase;
			var jsonDict = new System.Collections.Generic.Dictionary<string, string>();
			jsonDict.Add("developerPayload", mCurrentPurchase.developerPayload);
			jsonDict.Add("signature", mCurrentPurchase.signature);
			jsonDict.Add("receipt", mCurrentPurchase.originalJson);
			
			var payloadPost = Json.Serialize(jsonDict);
			mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_google_complete]");

			Singleton<RootView>.Inst.FrameworkComms.PostGooglePayment(payloadPost, Call<FrameworkResponse>.Make(finalisePayment));
		}
		
		private void finalisePayment(FrameworkResponse response)
		{
			log.Info("Got payment completed response: " + response.Data);
			
			if (response.Successful) 
			{
				var inputJson = Json.Deserialize(response.Data) as System.Collections.Generic.Dictionary<string, object>;
				object productPrice;

				// The product is consumed and the purchase reported only when the reply holds a
				// non-null productPrice. Any other reply sets RESET and leaves the purchase
				// unconsumed.
				if (inputJson != null && inputJson.TryGetValue("productPrice", out productPrice) && productPrice != null)
				{
					GoogleIAB.consumeProduct(mCurrentPurchase.productId);
					Singleton<RootView>.Inst.PlatformComms.CallPurchasePixels(productPrice.ToString(), mCurrencyCode);
					mPurchaseStatusLabel = String.Empty;
					mPurchaseStatus = PurchaseStatus.COMPLETED;
				}
				else
				{
					mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_payment_failed]");
					mPurchaseStatus = PurchaseStatus.RESET;
				}
			}
			else
			{
				mPurchaseStatusLabel = Context.Root.Process("[/s.purchase_payment_failed]");
				mPurchaseStatus = PurchaseStatus.RESET;
			}
		}

		/// <summary>
		/// Gets the purchase status
		/// </summary>
		/// <returns>The current purchase status</returns>
		public override PurchaseStatus GetPurchaseStatus()
		{
			return mPurchaseStatus;
		}
		
		/// <summary>
		/// Gets the label for current purchase status.
		/// </summary>
		/// <returns>The purchase status label.</returns>
		public override string GetPurchaseStatusLabel()
		{
			return mPurchaseStatusLabel;
		}
	}
}
