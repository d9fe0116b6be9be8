/*
 * The six single play modes, listed in the same order as the first six entries of Scenes.Modes.
 */
namespace AlveTo.Game.MyLovelyCheese
{
    public enum PlayMode { ClassicCat, KidCat, FunCat, DungeonCat, DeathCat, HellCat }
}
