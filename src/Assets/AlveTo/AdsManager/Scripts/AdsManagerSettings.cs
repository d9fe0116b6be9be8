/*
 * Holds the ad-network keys, unit IDs and on/off flag as a ScriptableObject behind a lazily built
 * static Instance. The first read tries Resources.Load with the file-name constant and caches the
 * result, so later reads never touch Resources again.
 */
using System;
using UnityEngine;

[Serializable]
public class AdsManagerSettings : ScriptableObject
{
    private const string ADS_MANAGER_SETTINGS_FILE_NAME = "AdsManagerSettings";
    private const string ADS_MANAGER_SETTINGS_EXTENSION = ".asset";
    private const string ADS_MANAGER_SETTINGS_PATH = "Assets/AlveTo/AdsManager/Resources";

    private static AdsManagerSettings _Instance;

    private AdsManagerSettings()
    {
    }

    public static AdsManagerSettings Instance
    {
        get
        {
            if (_Instance != null)
            {
                return _Instance;
            }

            _Instance = Resources.Load(ADS_MANAGER_SETTINGS_FILE_NAME) as AdsManagerSettings;
            if (_Instance == null)
            {
                // With no asset found, an in-memory instance is cached instead, whose strings are
                // all null and flags false, and it is not saved to disk.
                _Instance = ScriptableObject.CreateInstance<AdsManagerSettings>();
            }

            return _Instance;
        }
    }

    public string AdmobBannerUnitID;
    public string AdMobInterstitialUnitID;
    public string AmazonAppKey;
    public string TapForTapApiKey;
    public bool TapForTapIsTesting;
    public string ChartboostAppIdAmazon;
    public string ChartboostAppSignatureAmazon;
    public string ChartboostAppIdGooglePlay;
    public string ChartboostAppSignatureGooglePlay;
    public string FlurryApiKey;
    public string FlurryInterstitialAdSpace;
    public bool IsActivated;
}
