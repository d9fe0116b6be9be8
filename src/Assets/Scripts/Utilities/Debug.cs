/*
 * Wraps an IDebug and forwards each Message call to it unchanged.
 */
using UnityEngine;


namespace AlveTo.Game
{
    public class Debug
    {
        IDebug _Debugger;
        public Debug(IDebug debugger)
        {
            _Debugger = debugger;
        }

        public void Message(string text)
        {
            _Debugger.Message(text);
        }
    }
}
