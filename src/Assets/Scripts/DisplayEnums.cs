/*
 * Device types and screen density qualifier names as enums.
 */
namespace AlveTo.Game
{
    public enum DisplayType { Mobile, Tablet }

    public enum DensityQualifier { ldpi, mdpi, hdpi, xhdpi, wxhdpi }
}
