// Plain stand-in for Google Play in-app billing (the store plugin's GooglePurchase), written for
// this project (not the plugin's code): a purchase as the store reports it.
/// <summary>A purchase: the product bought, the payload sent with it, and the store's signed receipt.</summary>
public class GooglePurchase
{
    public string productId;
    public string developerPayload;
    /// <summary>The store's signature of originalJson.</summary>
    public string signature;
    /// <summary>The receipt, the store's JSON text of the purchase.</summary>
    public string originalJson;

    public override string ToString()
    {
        return "GooglePurchase " + productId + " (payload " + developerPayload + ")";
    }
}
