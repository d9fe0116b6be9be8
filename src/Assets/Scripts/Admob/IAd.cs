/*
 * An ad abstraction with a name, a visibility flag and load, show and hide calls, plus one-member
 * enums for ad layout options.
 */
namespace AlveTo.Game
{
    public enum AdOrientation { Horizontal }
    public enum AdVerticalAlignment { Bottom }
    public enum AdHorizontalAlignment { Center }
    public enum AdSize { Banner }

    public interface IAd
    {
        string Name { get; set; }
        bool IsVisible { get; }
        void Load();
        void Show();
        void Hide();
    }
}
