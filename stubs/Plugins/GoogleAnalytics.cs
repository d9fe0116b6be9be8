// Stand-in for the Google Analytics plugin: screens are written to the engine log.
using UnityEngine;

public class GoogleAnalytics : Object
{
    public static GoogleAnalytics instance = new GoogleAnalytics();

    public void LogScreen(string title) { Engine.Write("Analytics: " + title); }
}
