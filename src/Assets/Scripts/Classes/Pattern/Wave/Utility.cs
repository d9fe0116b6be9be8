namespace AlveTo.Game.MyLovelyCheese.Utility
{
}
