/*
 * Stores a scene's overall size and the rectangle inside it treated as playable, both set at
 * construction and mutable afterwards.
 */
using UnityEngine;

namespace AlveTo.Game
{
    public class Scene : ObjectBase, IScene
    {
        public Scene(Vector2 size, Rect playableArea)
        {
            Size = size;
            PlayableArea = playableArea;
        }

        public Vector2 Size { get; set; }

        public Rect PlayableArea { get; set; }
    }
}
