/*
 * Lazily picks and caches one game-service implementation based on the configured Android target
 * store, GooglePlay or Amazon.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class OMGameService {
    public OMGameService() {}
    static IOMGameService _GameService = null;
    public static IOMGameService Instance()
    {
        if (_GameService == null)
        {
            // For any other store value _GameService stays null, so Instance returns null and the
            // switch runs again on the next call.
            switch (StoreManagerSettings.Instance.AndroidTargetStore)
            {
                case AndroidStore.GooglePlay:
                    _GameService = OMGoogleGameServices.Instance();
                    break;
                case AndroidStore.Amazon:
                    _GameService = OMGameCircles.Instance();
                    break;
            }
        }
        return _GameService;
    }
}
