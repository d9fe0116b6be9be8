/*
 * Wraps Unibiller. The static constructor subscribes so that purchases are restored once the
 * biller is ready, and the restore result is stored in IsRestored and raised again as
 * OnTransactionsRestored.
 */
using System;

public static class UnibillService
{
    public static event Action<bool> OnTransactionsRestored;

    public static bool IsRestored { get; private set; }

    static UnibillService()
    {
        Unibiller.onBillerReady += RestoreTransactions;
        Unibiller.onTransactionsRestored += HandleTransactionsRestored;
    }

    /// <summary>
    /// Calling this touches the class first, so the static constructor's subscriptions exist before
    /// the biller can report it is ready.
    /// </summary>
    public static void Initialise()
    {
        Unibiller.Initialise();
    }

    public static void RestoreTransactions()
    {
        Unibiller.restoreTransactions();
    }

    static void HandleTransactionsRestored(bool success)
    {
        IsRestored = success;
        if (OnTransactionsRestored != null)
            OnTransactionsRestored(success);
    }
}
