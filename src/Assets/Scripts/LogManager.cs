/*
 * In DEBUG builds only, Awake creates a log file named FileName under
 * Application.persistentDataPath and installs it as OMLog.Log; in other builds Awake does nothing.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;
using System.Diagnostics;

public class LogManager : MonoBehaviour {

    LogFile _LogFile;
    public string FileName;
	// Use this for initialization
    [Conditional("DEBUG")]
    void Init()
    {
        _LogFile = new LogFile(Application.persistentDataPath + "/" + FileName);
        OMLog.Log = _LogFile;
    }
    void Awake()
    {
        Init();
    }
}
