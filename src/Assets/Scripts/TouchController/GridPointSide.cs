/*
 * The sides a grid point can take, including None and Random.
 */
namespace AlveTo.Game.MyLovelyCheese
{
    public enum GridPointSide { None, Left, Right, Random }
}
