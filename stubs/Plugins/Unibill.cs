// Stand-in for Unibill (in-app billing): a store that knows no purchases; every purchase fails unpaid.
using System;
using System.Collections.Generic;

public enum UnibillError { GOOGLEPLAY_BILLING_UNAVAILABLE }

public class PurchasableItem
{
    public PurchasableItem(string id) { Id = id; }
    public string Id { get; private set; }
}

public static class Unibiller
{
    static readonly Dictionary<string, int> counts = new Dictionary<string, int>();

    public static event Action onBillerReady;
    public static event Action<bool> onTransactionsRestored;
    /// <summary>
    /// The completed, cancelled and refunded events discard their handlers, so they never fire,
    /// unlike Unibill, where a store transaction raises them.
    /// </summary>
    public static event Action<PurchasableItem> onPurchaseComplete { add { } remove { } }
    public static event Action<PurchasableItem> onPurchaseFailed;
    public static event Action<PurchasableItem> onPurchaseCancelled { add { } remove { } }
    public static event Action<PurchasableItem> onPurchaseRefunded { add { } remove { } }

    public static IEnumerable<UnibillError> Errors { get; set; } = new UnibillError[0];

    public static void Initialise() { onBillerReady?.Invoke(); }

    public static void restoreTransactions() { onTransactionsRestored?.Invoke(true); }

    public static void initiatePurchase(string purchasableId) { onPurchaseFailed?.Invoke(new PurchasableItem(purchasableId)); }

    public static int GetPurchaseCount(string purchasableId)
    {
        int n;
        return counts.TryGetValue(purchasableId, out n) ? n : 0;
    }

    public static void SetPurchaseCount(string purchasableId, int count) { counts[purchasableId] = count; }
}
