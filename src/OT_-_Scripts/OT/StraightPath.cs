/*
 * Describes a straight two-node path from start to end, timed either by a given duration or by a
 * speed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AlveTo.Game
{
    public class StraightPath : IPath
    {
        public StraightPath()
        {
        }

        public StraightPath(Vector3 start, Vector3 end, float duration, float speed, float delay)
        {
            Init(start, end, duration, speed, delay);
        }

        public StraightPath(Vector3 start, Vector3 end, float duration)
        {
            Init(start, end, duration, 0, 0);
        }

        /// <summary>
        /// With this constructor, Duration, Speed and Delay stay 0.
        /// </summary>
        public StraightPath(PathNode[] nodes)
        {
            Nodes = nodes;
        }

        protected void Init(Vector3 start, Vector3 end, float duration, float speed, float delay)
        {
            List<PathNode> nodes = new List<PathNode>();
            // Only x and y count, so z is ignored: (0,0) to (3,4) gives 5.
            float distance = (float)Math.Sqrt(Math.Pow(end.x - start.x, 2) + Math.Pow(end.y - start.y, 2));
                
            Speed = speed;
            // A zero speed keeps the given duration. Otherwise the duration follows from the
            // distance, so 5 at speed 2 gives 2.5 and the given duration is unused.
            if(Speed == 0)
            {
                Duration = duration;
            }
            else
            {
                Duration = distance / Speed;
            }

            Delay = delay;
            // The start node carries the whole duration and the end node none.
            nodes.Add(new PathNode(start, speed, Duration, EaseType.Linear));
            nodes.Add(new PathNode(end, speed, 0, EaseType.Linear));

            Nodes = nodes.ToArray();
        }

        public PathNode[] Nodes { get; set; }

        public float Duration { get; set; }

        public float Speed { get; set; }

        public float Delay { get; set; }
    }
}
