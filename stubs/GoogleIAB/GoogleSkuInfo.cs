// Plain stand-in for Google Play in-app billing (the store plugin's GoogleSkuInfo), written for
// this project (not the plugin's code): a product as the store sells it.
/// <summary>A product's store id and its price in the player's currency.</summary>
public class GoogleSkuInfo
{
    public string productId;
    public string price;
    public string priceCurrencyCode;
}
