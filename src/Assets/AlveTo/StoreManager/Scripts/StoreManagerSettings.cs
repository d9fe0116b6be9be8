/*
 * Lazily provides one settings asset. The first read loads StoreManagerSettings from Resources,
 * and if that fails creates an instance with default values, so Instance never returns null.
 * AndroidTargetStore defaults to GooglePlay, the first enum member.
 */
using UnityEngine;

public enum AndroidStore { GooglePlay, Amazon }

public class StoreManagerSettings : ScriptableObject
{
    private static StoreManagerSettings _Instance;

    public static StoreManagerSettings Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = Resources.Load("StoreManagerSettings") as StoreManagerSettings;
            }
            if (_Instance == null)
            {
                _Instance = ScriptableObject.CreateInstance<StoreManagerSettings>();
            }
            return _Instance;
        }
    }

    public AndroidStore AndroidTargetStore;
}
