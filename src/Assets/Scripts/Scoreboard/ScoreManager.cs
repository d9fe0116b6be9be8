/*
 * Formats scores with invariant comma grouping and no decimals, so 1234567.8 becomes "1,234,568".
 */
using System.Globalization;

namespace AlveTo.Game.MyLovelyCheese
{
    public static class ScoreManager
    {
        public static string ScoreCommaSeperator (double score)
        {
            return score.ToString ("#,0", CultureInfo.InvariantCulture);
        }
    }
}
