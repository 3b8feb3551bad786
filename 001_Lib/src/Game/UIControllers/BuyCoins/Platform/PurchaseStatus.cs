/*
 * Lists four purchase states numbered from one, so a default of zero names none.
 */
namespace Game.UIControllers.BuyCoins.Platform
{
    public enum PurchaseStatus
    {
        COMPLETED = 1,
        CANCELLED = 2,
        RESET = 3,
        PENDING = 4
    }
}
