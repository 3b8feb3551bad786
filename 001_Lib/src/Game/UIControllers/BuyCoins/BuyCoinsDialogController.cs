using Game.Controllers.Base;
using Game.Descriptor.Framework;
using Game.UIControllers.BuyCoins.Platform;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.BuyCoins
{
	/// <summary>
	/// The coin store, opened for the base's coin store controller. It can point out that coins
	/// buy the resources a purchase lacks. The store's blocks are loaded and bought through the
	/// platform controller (BuyCoinsPlatformController.CreateController), whose purchase status and
	/// status label the dialog follows each frame.
	/// </summary>
	public class BuyCoinsDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(BuyCoinsDialogController));

		/// <summary>
		/// The player's coins in the game data.
		/// </summary>
		private const string COINS_PATH = "/instances.base.Coins.cur";

		/// <summary>
		/// Pixels between the centres of two blocks in the column.
		/// </summary>
		private const float BLOCK_SPACING = 60.0f;

		/// <summary>
		/// Shown when the store was opened for a purchase that lacks resources.
		/// </summary>
		[SerializeField]
		private GameObject mResourceHighlight;

		/// <summary>
		/// The platform controller's status label: loading, a failure, a purchase under way.
		/// </summary>
		[SerializeField]
		private UILabel mStatusLabel;

		/// <summary>
		/// The inactive block (a label) that ShowBlocks copies below it for each credit block.
		/// </summary>
		[SerializeField]
		private DialogButton mBlockTemplate;

		private BuyCoinsController mBuyCoinsController;
		private BuyCoinsPlatformController mPlatformController;
		/// <summary>
		/// Set while a purchase started by the dialog has not yet ended.
		/// </summary>
		private bool mPurchasing;

		/// <summary>
		/// Binds the store to its controller, shows or hides the resource highlight and starts
		/// loading the blocks.
		/// </summary>
		public void Init(BuyCoinsController buyCoinsController, bool showResourceHighlight)
		{
			mBuyCoinsController = buyCoinsController;
			mResourceHighlight.SetActive(showResourceHighlight);
			log.Info("Coin store opened for ", buyCoinsController != null ? buyCoinsController.FullContextStr : "no controller");

			mPlatformController = BuyCoinsPlatformController.CreateController(this);
			mPlatformController.LoadBlocks(Call<FrameworkTopupFullDescr>.Make(OnBlocksLoaded));
			mStatusLabel.text = mPlatformController.GetPurchaseStatusLabel();
		}

		/// <summary>
		/// The server has completed the coin purchase; the store is closed next.
		/// </summary>
		public void OnCompleted()
		{
			log.Info("Coin purchase completed");
		}

		/// <summary>
		/// The blocks to sell, or null when loading failed: the status label then tells why.
		/// </summary>
		private void OnBlocksLoaded(FrameworkTopupFullDescr blocks)
		{
			if (Disposable.IsNullOrDisposed(mPlatformController))
			{
				return;
			}
			mStatusLabel.text = mPlatformController.GetPurchaseStatusLabel();
			if (blocks == null)
			{
				log.Warn("Coin blocks not loaded: ", mStatusLabel.text);
				return;
			}
			ShowBlocks(blocks.topup_data.credit_blocks);
		}

		/// <summary>
		/// A copy of the template for each block, in a column, named "Block" and the block's id and
		/// showing its cost; a click buys it.
		/// </summary>
		private void ShowBlocks(FrameworkCreditsBlockDescr[] creditBlocks)
		{
			for (int i = 0; i < creditBlocks.Length; ++i)
			{
				FrameworkCreditsBlockDescr creditBlock = creditBlocks[i];
				mBlockTemplate.AddCopy("Block" + creditBlock.blockid, new Vector3(0.0f, -i * BLOCK_SPACING, 0.0f), creditBlock.cost, Call<GameObject>.Make(OnBlockPressed, creditBlock));
			}
			log.Info("Coin store shows ", creditBlocks.Length, " blocks");
		}

		/// <summary>
		/// Starts buying the block for the coin store's transaction; the blocks are hidden until the
		/// purchase ends.
		/// </summary>
		private void OnBlockPressed(GameObject block, FrameworkCreditsBlockDescr creditBlock)
		{
			if (mPurchasing)
			{
				return;
			}
			string transactionId = mBuyCoinsController.GetCurrentTransactionId().ToString();
			string currentCoins = Context.Root.GetValueOrElse(COINS_PATH, string.Empty);
			log.Info("Buying block ", creditBlock.blockid, " (", creditBlock.google_sku, ") for transaction ", transactionId);
			if (mPlatformController.StartPurchase(creditBlock, transactionId, currentCoins))
			{
				mPurchasing = true;
				mBlockTemplate.transform.parent.gameObject.SetActive(false);
			}
			mStatusLabel.text = mPlatformController.GetPurchaseStatusLabel();
		}

		/// <summary>
		/// Shows the platform's status label and, while a purchase is under way, ends it by its
		/// status: COMPLETED (paid and accepted; the server's completion closes the store), RESET
		/// (ended unpaid; the blocks are shown again) or CANCELLED (the store closes).
		/// </summary>
		private void Update()
		{
			if (Disposable.IsNullOrDisposed(mPlatformController))
			{
				return;
			}
			mStatusLabel.text = mPlatformController.GetPurchaseStatusLabel();
			if (!mPurchasing)
			{
				return;
			}
			switch (mPlatformController.GetPurchaseStatus())
			{
			case PurchaseStatus.COMPLETED:
				mPurchasing = false;
				log.Info("Coin purchase paid; the server completes it");
				break;
			case PurchaseStatus.RESET:
				mPurchasing = false;
				mBlockTemplate.transform.parent.gameObject.SetActive(true);
				log.Info("Coin purchase ended unpaid");
				break;
			case PurchaseStatus.CANCELLED:
				mPurchasing = false;
				log.Info("Coin purchase cancelled");
				Close();
				break;
			}
		}

		/// <summary>
		/// Releases the platform controller (and its billing hooks).
		/// </summary>
		protected override void OnTaldevexDestroy()
		{
			if (mPlatformController != null)
			{
				mPlatformController.Dispose();
			}
			base.OnTaldevexDestroy();
		}
	}
}
