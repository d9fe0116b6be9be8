/*
 * Loads the current play mode settings from their save file in Awake, so other components can read
 * them from Start onward.
 */
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using UnityEngine;

public class PlayModeManager : MonoBehaviour
{
    public PlayModeSettings PlayMode;

    private void Awake()
    {
        PlayMode = ObjectSerializer<PlayModeSettings>.Deserialize(FilePath.CurrentPlayMode);
    }

    private void Start()
    {

    }
}
