// Plain stand-in for Google Play in-app billing (the store plugin's GoogleIABManager), written for
// this project (not the plugin's code): the events the store's answers arrive by. The stand-in's
// own answers (see GoogleIAB) never include a successful purchase; only a test's own call to
// RaisePurchaseSucceeded raises one.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store's answers as events, raised on the main thread: GoogleIAB's answers wait for the next
/// frame on an object of this behaviour, made when one is needed.
/// </summary>
public class GoogleIABManager : MonoBehaviour
{
    public static event Action billingSupportedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string> purchaseFailedEvent;
    // Declared for the client to listen to; the stand-in never raises them (billing is supported
    // and the inventory is always found).
#pragma warning disable CS0067
    public static event Action<string> billingNotSupportedEvent;
    public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore CS0067

    private static GoogleIABManager s_Instance;

    /// <summary>The number of the purchase awaiting its answer; a purchase is answered once.</summary>
    internal static int s_OpenPurchase;

    private readonly List<Action> m_Answers = new List<Action>();

    /// <summary>Raises purchaseSucceededEvent now, as the answer of the purchase under way (which
    /// then fails no more). Nothing in the stand-in or the client calls it: it is there for tests
    /// of what follows a paid purchase.</summary>
    public static void RaisePurchaseSucceeded(GooglePurchase purchase)
    {
        ++s_OpenPurchase;
        Action<GooglePurchase> handler = purchaseSucceededEvent;
        if (handler != null)
        {
            handler(purchase);
        }
    }

    /// <summary>Runs the answer on the next frame.</summary>
    internal static void Answer(Action answer)
    {
        if (s_Instance == null)
        {
            s_Instance = new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>();
        }
        s_Instance.m_Answers.Add(answer);
    }

    internal static void RaiseBillingSupported()
    {
        Action handler = billingSupportedEvent;
        if (handler != null)
        {
            handler();
        }
    }

    internal static void RaiseQueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Action<List<GooglePurchase>, List<GoogleSkuInfo>> handler = queryInventorySucceededEvent;
        if (handler != null)
        {
            handler(purchases, skus);
        }
    }

    internal static void RaisePurchaseFailed(string error)
    {
        Action<string> handler = purchaseFailedEvent;
        if (handler != null)
        {
            handler(error);
        }
    }

    private void Update()
    {
        Action[] answers = m_Answers.ToArray();
        m_Answers.Clear();
        foreach (Action answer in answers)
        {
            answer();
        }
    }
}
