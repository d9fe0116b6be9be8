/*
 * Describes animation parameters: PathNode holds one waypoint's position, duration and easing, and
 * TweenerParam bundles a property name, optional start value, target value, duration, delay and
 * easing. Every TweenerParam constructor except the parameterless one funnels into Init, passing
 * null for an omitted start value and 0 for an omitted delay.
 */
using UnityEngine;

namespace AlveTo.Game
{
    public class PathNode
    {
        /// <summary>
        /// This overload leaves EaseType at the enum's default value.
        /// </summary>
        public PathNode(Vector3 position, float speed, float duration)
        {
            Position = position;
            Duration = duration;
        }

        public PathNode(Vector3 position, float speed, float duration, EaseType easeType)
        {
            Position = position;
            Duration = duration;
            EaseType = easeType;
        }

        public Vector3 Position { get; set; }

        public float Duration { get; set; }

        public EaseType EaseType { get; set; }
    }

    


    public class TweenerParam
    {
        /// <summary>
        /// Leaves every property at its default: null name and values, zero duration and delay,
        /// false AutoKill and the enum's default ease.
        /// </summary>
        public TweenerParam()
        {
        }

        public TweenerParam(string propertyName, object toValue, float duration, EaseType easeType)
        {
            Init(propertyName, null, toValue, duration, 0, easeType);
        }

        public TweenerParam(string propertyName, object toValue, float duration, float delay, EaseType easeType)
        {
            Init(propertyName, null, toValue, duration, delay, easeType);
        }

        public TweenerParam(string propertyName, object fromValue, object toValue, float duration, EaseType easeType)
        {
            Init(propertyName, fromValue, toValue, duration, 0, easeType);
        }

        public TweenerParam(string propertyName, object fromValue, object toValue, float duration, float delay, EaseType easeType)
        {
            Init(propertyName, fromValue, toValue, duration, delay, easeType);
        }

        /// <summary>
        /// Protected so subclasses can reuse it; it never sets AutoKill, which stays false unless
        /// assigned afterwards.
        /// </summary>
        protected void Init(string propertyName, object fromValue, object toValue, float duration, float delay, EaseType easeType)
        {
            PropertyName = propertyName;
            FromValue = fromValue;
            ToValue = toValue;
            Duration = duration;
            Delay = delay;
            EaseType = easeType;
        }

        public string PropertyName { get; set; }

        /// <summary>
        /// FromValue and ToValue are typed object, so value types such as float or Vector3 are
        /// boxed and must be cast back by whatever reads them.
        /// </summary>
        public object FromValue { get; set; }

        public object ToValue { get; set; }

        public EaseType EaseType { get; set; }

        public float Delay { get; set; }

        public float Duration { get; set; }

        public bool AutoKill { get; set; }
    }



}
