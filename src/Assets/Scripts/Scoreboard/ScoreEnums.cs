/// <summary>
/// Score enums: a multiplier either multiplies or adds, and a score may be ascending or descending.
/// </summary>
public enum MultiplierType { Multiply, Sum }

public enum ScoreType { None, Ascending, Descending }
