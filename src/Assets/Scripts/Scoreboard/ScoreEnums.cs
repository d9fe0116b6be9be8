public enum MultiplierType { Multiply, Sum, Multiple = Sum }

public enum ScoreType { None, Ascending, Descending }
