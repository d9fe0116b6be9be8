/*
 * Shared contracts: a marker identity, a scene with a size and playable area, a timed path of
 * nodes, and easing kinds.
 */
using UnityEngine;

namespace AlveTo.Game
{
    public interface IBaseIdentity { }

    public interface IScene
    {
        Vector2 Size { get; }
        Rect PlayableArea { get; }
    }

    public interface IPath
    {
        PathNode[] Nodes { get; }
        float Duration { get; }
        float Delay { get; }
    }

    public enum EaseType { Linear }
}
