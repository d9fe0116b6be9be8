/*
 * Vertical placement choices for GUI elements: top, center or bottom.
 */
namespace AlveTo.Game
{
    public enum GUIVerticalAlignment { Top, Center, Bottom }
}
