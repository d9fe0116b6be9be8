/*
 * Horizontal placement choices for GUI elements: left, center or right.
 */
namespace AlveTo.Game
{
    public enum GUIHorizontalAlignment { Left, Center, Right }
}
