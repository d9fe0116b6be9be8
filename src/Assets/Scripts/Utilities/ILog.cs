/*
 * Two interfaces of the same shape, each with one method that takes a text message.
 */
namespace AlveTo.Game
{
    public interface IDebug
    {
        void Message(string text);
    }

    public interface ILog
    {
        void Message(string text);
    }
}
