/*
 * Static entry points route debug text to a settable IDebug or a settable ILog, plus an IDebug
 * adapter forwarding to OTDebug. Both Message methods are removed at compile time unless DEBUG is
 * defined.
 */
using System.Diagnostics;

namespace AlveTo.Game.MyLovelyCheese
{
    public static class OMDebug
    {
        public static IDebug Debugger;

        [Conditional("DEBUG")]
        public static void Message(string text)
        {
            // Until Debugger is assigned, messages are silently discarded.
            if(Debugger != null)
                Debugger.Message(text);
        }
    }

    public static class OMLog
    {
        public static ILog Log { get; set; }

        [Conditional("DEBUG")]
        public static void Message(string text)
        {
            if (Log != null)
                Log.Message(text);    
        }
    }

    public class OTDebugImpl : IDebug
    {
        public void Message(string text)
        {
            OTDebug.Message(text);
        }
    }
}
